/*
 * Assembles one printable label as a single string from a table session's details and the shared
 * display settings in Utils.DisplayData. BuildLabelText starts from the header text that
 * ReceiptFormatter.BuildFishReportFooter returns, and that same call also hands back the font set
 * and the footer text used later. It then appends these parts in a fixed order: a style block
 * sized to the working width, a run of optional rows each switched on by a setting, the fixed
 * description, the signature area, the contact lines, the footer and a closing block. Every fixed
 * piece of text comes from StringTable.StringLookup, and most numbers and dates pass through
 * PersianCalendarHelper before they are added.
 */
namespace Receipts.Layout { 
    using Formatting;
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using ValdaLor.Controls;
    using ValdaLor.Code;
    
    /// <summary>
    /// Derives from ReceiptFormatter but adds only one static method, and still calls the base
    /// helpers through their full names.
    /// </summary>
    class LabelTextBuilder : Reporting.ReceiptFormatter {
        /// <summary>
        /// Reads every layout switch from the shared DisplayData at call time, so changing those
        /// settings changes the next label with no other call needed. The end date and end time
        /// feed only the end-time row; the start-time row uses the clock instead.
        /// </summary>
        public static string BuildLabelText
            (int 
        tableNumber, int 
        duration, System.DateTime endDate, string endTime, string tableName, string subName, string groupName, double amount) { ValdaLor.Code.DisplayInfo info = ValdaLor.Code.Utils.DisplayData;
            // The working width is the configured FishWidth less 6, so "80" gives 74, and
            // int.Parse throws if the setting is not a whole number. The footer call fills fonts
            // and footer through out parameters. Later steps index fonts up to 4, so that array
            // needs at least five entries.
            int width = int.Parse(info.FishWidth); width -= 6; System.Text.StringBuilder builder = new System.Text.StringBuilder();System.Drawing.Font[] fonts; string footer; builder.Append(Reporting.ReceiptFormatter.BuildFishReportFooter(out fonts, out footer));
        // Both prefixes are looked up once here and reused below: startPrefix only in the
        // start-time row, and cellPrefix before each label and value cell.
        string startPrefix = StringTable.StringLookup.GetString(unchecked(190572944 + -1783041872) ^ -1592323410);string cellPrefix = StringTable.StringLookup.GetString(1520661282 ^ 1520482838);
        // The style string takes the family name and point size of fonts[4] and the working width
        // twice. Size.ToString uses the current culture, so a size like 9.5 may be written with a
        // comma.
        string fontStyle = StringTable.StringLookup.GetString(-2016553500 ^ -2016535444) + fonts[4].FontFamily.Name + StringTable.StringLookup.GetString(-163864364 >> 6 ^ -2501077) + fonts[4].Size.ToString() + StringTable.StringLookup.GetString(1282032501 ^ 1281985187) + width.ToString() + StringTable.StringLookup.GetString(1224895427 >> 1 ^ 612372247) + width.ToString() + StringTable.StringLookup.GetString(-1192190620 ^ -1192122756);
        // Bold and italic each add their own fragment, and a font that is both bold and italic
        // gets both.
        if (fonts[4].Bold) { fontStyle += StringTable.StringLookup.GetString(unchecked(-1172604777 - 1397305812) ^ 1725136001); }
        if (fonts[4].Italic) { fontStyle += StringTable.StringLookup.GetString(211998356 ^ -1761566886 ^ -1683786846); }
        // This closing fragment is added whatever the bold and italic flags are, so the style
        // string is always ended.
        fontStyle += StringTable.StringLookup.GetString(unchecked(-(450057009)) ^ -449997225);
        // The style string is placed inside an outer fragment that repeats the working width.
        // endText is built here once, joining the end time with the end date from
        // FormatPersianDateNumeric, and it is used only if the end-time row is on.
        builder.Append(
        
        StringTable.StringLookup.GetString(1634455419 ^ 1634389711) + width.ToString() + StringTable.StringLookup.GetString(unchecked(-1444832474 + 426446147) ^ -1018320451) + fontStyle + StringTable.StringLookup.GetString(-313875277 << 6 ^ 1386862286));string endText = StringTable.StringLookup.GetString(-848642230 >> 2 ^ -212095820) + endTime + StringTable.StringLookup.GetString(-1130720371 ^ -1130800673) + PersianCalendarHelper.FormatPersianDateNumeric(endDate);
        // A setting value of 2 switches each row on, and any other value leaves the row out with
        // no placeholder. This row shows the moment the label is built, taking DateTime.Now for
        // the time and DateTime.Today for the date, not the session's times.
        if (info.FactorStartTime == 2) {
            builder.Append(StringTable.StringLookup.GetString(unchecked(224549609 - 692519408) ^ -467950941));
            builder.Append(StringTable.StringLookup.GetString(1675812091 ^ 1675695777) + startPrefix + StringTable.StringLookup.GetString(-1541273612 ^ -1541288562) + PersianCalendarHelper.FormatNumberForDisplay(System.DateTime.Now.ToString(StringTable.StringLookup.GetString(-1031883586 ^ -1031910086))) + StringTable.StringLookup.GetString(1224895427 >> 1 ^ 612564915) + PersianCalendarHelper.FormatNumberForDisplay(PersianCalendarHelper.FormatPersianDateNumeric(System.DateTime.Today)) + StringTable.StringLookup.GetString(unchecked(-1913044154 + -1042911364) ^ 1338985452));
            builder.Append(StringTable.StringLookup.GetString(-781092985 ^ -781087243));
        } builder.Append(StringTable.StringLookup.GetString(-667575656 ^ -667529212));
        // The table number is the only value set in ExtraFonts[2] from the shared settings rather
        // than in one of the footer's fonts. It is digit-formatted for display before wrapping.
        if (info.FactorTableNo == 2) { builder.Append(StringTable.StringLookup.GetString(-1242907459 ^ -1242937625)); builder.Append(StringTable.StringLookup.GetString(-1543920221 << 5 ^ 2134343424) + Reporting.ReceiptFormatter.WrapTextWithFontNoExtra(ValdaLor.Code.Utils.DisplayData.ExtraFonts[2], PersianCalendarHelper.FormatNumberForDisplay(tableNumber.ToString())) + StringTable.StringLookup.GetString(unchecked(-1172604777 - 1397305812) ^ 1725087725)); builder.Append(StringTable.StringLookup.GetString(-516813905 ^ 895745066 ^ -732885513)); }
        // This row, like the ones after it, appends an opening fragment, a label cell in fonts[3],
        // a value cell and a closing fragment. The value here is the duration followed by a fixed
        // suffix, so 45 becomes 45 plus that suffix before digit formatting.
        if (info.FactorDuration == 2) {
            builder.Append(StringTable.StringLookup.GetString(-32942616 ^ 1190002524 ^ -1192996626));
            builder.Append(cellPrefix + Reporting.ReceiptFormatter.WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberForDisplay(StringTable.StringLookup.GetString(~-321799381 ^ 321752844))) + StringTable.StringLookup.GetString(1770544810 << 5 ^ 822815854));
            builder.Append(cellPrefix + PersianCalendarHelper.FormatNumberForDisplay(duration.ToString() + StringTable.StringLookup.GetString(~-268296001 ^ 268309686)) + StringTable.StringLookup.GetString(-564356824 ^ -564371450)); builder.Append(StringTable.StringLookup.GetString(-652921644 << 4 ^ -1856784590));
        }
        // The value cell uses endText from earlier, so the end time and the end date are
        // digit-formatted together in one call.
        if (info.FactorEndTime == 2) {
            builder.Append(StringTable.StringLookup.GetString(-1130720371 ^ -1130731049));
            builder.Append(cellPrefix + Reporting.ReceiptFormatter.WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberForDisplay(StringTable.StringLookup.GetString(253218821 ^ 252976135))) + StringTable.StringLookup.GetString(398711541 >> 5 ^ 12511225));
            builder.Append(cellPrefix + PersianCalendarHelper.FormatNumberForDisplay(endText) + StringTable.StringLookup.GetString(1031111886 << 1 ^ 2062282930)); builder.Append(StringTable.StringLookup.GetString(unchecked(-(1818679957)) ^ -1818632423));
        }
        // The table name, sub name and group name rows each sit on a single line but follow the
        // same four appends. Their values go through FormatNumberForDisplay as given, so any
        // digits inside a name get the same display formatting.
        if (info.FactorTableName == 2) { builder.Append(StringTable.StringLookup.GetString(256359101 ^ -1540551200 ^ -1419096825)); builder.Append(cellPrefix + Reporting.ReceiptFormatter.WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberForDisplay(StringTable.StringLookup.GetString(1153811401 ^ 1153830891))) + StringTable.StringLookup.GetString(-1824894930 ^ -1824872192)); builder.Append(cellPrefix + PersianCalendarHelper.FormatNumberForDisplay(tableName) + StringTable.StringLookup.GetString(599820349 << 2 ^ -1895638566)); builder.Append(StringTable.StringLookup.GetString(-848685990 ^ -848630232)); }
        if (info.FactorSelectSub == 2) { builder.Append(StringTable.StringLookup.GetString(-1229916517 ^ -1229976383)); builder.Append(cellPrefix + Reporting.ReceiptFormatter.WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberForDisplay(StringTable.StringLookup.GetString(-458151799 ^ -458038095))) + StringTable.StringLookup.GetString(-1541273612 ^ -1541210406)); builder.Append(cellPrefix + PersianCalendarHelper.FormatNumberForDisplay(subName) + StringTable.StringLookup.GetString(1224895427 >> 1 ^ 612486351)); builder.Append(StringTable.StringLookup.GetString(198223183 ^ 198205245)); }
        if (info.FactorSelectGroup == 2) { builder.Append(StringTable.StringLookup.GetString(-384215600 ^ -384192630)); builder.Append(cellPrefix + Reporting.ReceiptFormatter.WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberForDisplay(StringTable.StringLookup.GetString(1634455419 ^ 1634206519))) + StringTable.StringLookup.GetString(1031111886 << 1 ^ 2062282930)); builder.Append(cellPrefix + PersianCalendarHelper.FormatNumberForDisplay(groupName) + StringTable.StringLookup.GetString(unchecked(-1444832474 + 426446147) ^ -1018408633)); builder.Append(StringTable.StringLookup.GetString(-514153156 ^ -514171058)); }
        // The amount row needs both the setting and a positive amount, so a zero or negative
        // amount leaves it out. Its value is ToNumberString(amount, true) followed by
        // CurrencyLabel.Currency, and it skips FormatNumberForDisplay.
        if (info.FactorAmountFi == 2 && amount > 0d) {
            builder.Append(StringTable.StringLookup.GetString(128162586 ^ 128147776));
            builder.Append(cellPrefix + Reporting.ReceiptFormatter.WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberForDisplay(StringTable.StringLookup.GetString(unchecked(-(1087322571)) ^ -1087174057))) + StringTable.StringLookup.GetString(1770544810 << 5 ^ 822815854));
            builder.Append(cellPrefix + ValdaLor.Code.Utils.ToNumberString(amount, true) + StringTable.StringLookup.GetString(602295913 ^ 602365903) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.StringLookup.GetString(-560981415 ^ -560736725)); builder.Append(StringTable.StringLookup.GetString(-690446956 >> 1 ^ -345197384));
        }
        // This fragment follows all the optional rows, however many of them were written.
        builder.Append(StringTable.StringLookup.GetString(1270331091 ^ 1270118993));
        // The fixed description is skipped when it is an empty string. Before display formatting,
        // every occurrence of one looked-up fragment in it is replaced by another.
        if (info.FactorConstDesc == 2 && info.ConstDesc != "") {
            builder.Append(StringTable.StringLookup.GetString(-1374774464 >> 1 ^ -687570710) + PersianCalendarHelper.FormatNumberForDisplay(info.ConstDesc.Replace(StringTable.StringLookup.GetString(unchecked(190572944 + -1783041872) ^ -1592492640), StringTable.StringLookup.GetString(-740307672 ^ -740346788))) + StringTable.StringLookup.GetString(2036563518 >> 2 ^ 509093325)); }
        if (info.FactorSign == 2) {
            // signImage starts as a looked-up fragment and becomes an image reference only when
            // FactorSignPic is 2. Either way it is placed once, right after the first sign
            // caption.
            string signImage = StringTable.StringLookup.GetString(766531761 ^ 766767619);
            // The image width is 40% of the working width, so 74 gives 29.6, written with a dot
            // whatever the culture. The path starts at
            // Spec.CurrentDirectory.
            if (info.FactorSignPic == 2) { signImage = StringTable.StringLookup.GetString(-1691988536 >> 6 ^ -26271091) + (width * 0.4).ToString(System.Globalization.CultureInfo.InvariantCulture) + StringTable.StringLookup.GetString(-560981415 ^ -560750163) + ValdaLor.Code.Spec.CurrentDirectory + StringTable.StringLookup.GetString(1224895427 >> 1 ^ 612540041); }
            // SignCount picks the layout and reads SignList only at the even indices 0, 2, 4 and
            // 6, so a count of n needs at least 2n-1 entries; for example, SignCount 3 reads
            // indices 0, 2 and 4. Counts outside 1 to 4 write no sign area at all.
            if (info.SignCount == 1) { builder.Append(string.Concat(new string[] {
                        StringTable.StringLookup.GetString(1270331091 ^ 1270119273),
                        Reporting.ReceiptFormatter.WrapTextWithFontNoExtra(fonts[3], info.SignList[0]),
                        StringTable.StringLookup.GetString(-(450057009) ^ -450079301),
                        signImage,
                        StringTable.StringLookup.GetString(unchecked(-1913044154 + -1042911364) ^ 1338801340)})); }
            else if (info.SignCount == 2) { builder.Append(StringTable.StringLookup.GetString(53007427 << 1 ^ 106063164) + Reporting.ReceiptFormatter.WrapTextWithFontNoExtra(fonts[3], info.SignList[0]) + StringTable.StringLookup.GetString(-458151799 ^ -458108419) + signImage + StringTable.StringLookup.GetString(-165192467 ^ 1620539362 ^ -1766595365) + Reporting.ReceiptFormatter.WrapTextWithFontNoExtra(fonts[3], info.SignList[2]) + StringTable.StringLookup.GetString(-32942616 ^ 1190002524 ^ -1192819626)); }
            else if (info.SignCount == 3) { builder.Append(StringTable.StringLookup.GetString(-652921644 << 4 ^ -1856995078) + Reporting.ReceiptFormatter.WrapTextWithFontNoExtra(fonts[3], info.SignList[0]) + StringTable.StringLookup.GetString(unchecked(-1604323874 - -1765705057) ^ 161382987) + signImage + StringTable.StringLookup.GetString(-1917074654 ^ -1917317898) + Reporting.ReceiptFormatter.WrapTextWithFontNoExtra(fonts[3], info.SignList[2]) + StringTable.StringLookup.GetString(-165192467 ^ 1620539362 ^ -1766619667)); 
            // For three signs, the first two captions go in one append and the caption at index 4
            // in a second, each with its own surrounding fragments. Four signs use the same split,
            // with indices 4 and 6 in the second append.
            builder.Append(StringTable.StringLookup.GetString(766531761 ^ 766743819) + Reporting.ReceiptFormatter.WrapTextWithFontNoExtra(fonts[3], info.SignList[4]) + StringTable.StringLookup.GetString(599820349 << 2 ^ -1895698414)); }
            else if (info.SignCount == 4) { builder.Append(string.Concat(new string[] {
                        StringTable.StringLookup.GetString(-(-1146267432) ^ 1146186386),
                        Reporting.ReceiptFormatter.WrapTextWithFontNoExtra(fonts[3], info.SignList[0]),
                        StringTable.StringLookup.GetString(-524828911 + -901011883 ^ -1425826798),
                        signImage,
                        StringTable.StringLookup.GetString(-1242907459 ^ -1242991767),
                        Reporting.ReceiptFormatter.WrapTextWithFontNoExtra(fonts[3], info.SignList[2]),
                        StringTable.StringLookup.GetString(-712303697 << 4 ^ 1488065554)})); builder.Append(StringTable.StringLookup.GetString(-781092985 ^ -781010371) + Reporting.ReceiptFormatter.WrapTextWithFontNoExtra(fonts[3], info.SignList[4]) + StringTable.StringLookup.GetString(262611214 ^ 262468450) + Reporting.ReceiptFormatter.WrapTextWithFontNoExtra(fonts[3], info.SignList[6]) + StringTable.StringLookup.GetString(~-321799381 ^ 321776182)); }
        }
        // This fragment is appended after the sign section, whether or not any sign area was
        // written.
        builder.Append(StringTable.StringLookup.GetString(2037260198 ^ 2037310762));
        // The contact lines use the value 3 as their switch, not 2. The block is written only when
        // at least one of phone or address is on.
        if (info.Tel == 3 || info.Address == 3) { string contactText = "";
            // The phone text is set in fonts[1] and digit-formatted, and the address in fonts[2]
            // without digit formatting. Phone comes first, and each is followed by its own
            // fragment.
            if (info.Tel == 3) { contactText = contactText + Reporting.ReceiptFormatter.WrapTextWithFontNoExtra(fonts[1], PersianCalendarHelper.FormatNumberForDisplay(info.TelText)) + StringTable.StringLookup.GetString(unchecked(190572944 + -1783041872) ^ -1592515788); }
            if (info.Address == 3) { contactText = contactText + Reporting.ReceiptFormatter.WrapTextWithFontNoExtra(fonts[2], info.AddressText) + StringTable.StringLookup.GetString(-384215600 ^ -384193372); }
            builder.Append(StringTable.StringLookup.GetString(-781092985 ^ -781087449));
            builder.Append(StringTable.StringLookup.GetString(599820349 << 2 ^ -1895638030) + contactText + StringTable.StringLookup.GetString(1153811401 ^ 1153776359));
            builder.Append(StringTable.StringLookup.GetString(-2124258447 ^ 253539202 ^ -1904334495)); }
        // The footer text returned by BuildFishReportFooter at the start is placed here, so the
        // header and the footer both come from that one call.
        builder.Append(StringTable.StringLookup.GetString(766531761 ^ 766597947) + footer + StringTable.StringLookup.GetString(97376667 ^ 97312209));
        builder.Append(StringTable.StringLookup.GetString(unchecked(1894937474 + -1562724084) ^ 332256980));
        // The software name from Spec.SoftwareNameFa is added after the footer, and the remaining
        // fragments then close the text.
        builder.Append(StringTable.StringLookup.GetString(-1031883586 ^ -1031969008) + ValdaLor.Code.Spec.SoftwareNameFa + StringTable.StringLookup.GetString(1557865319 ^ 1557912561));
        builder.Append(StringTable.StringLookup.GetString(1153811401 ^ 1153776059));
        builder.Append(StringTable.StringLookup.GetString(unchecked(-(1238957526)) ^ -1238894426));
        builder.Append(StringTable.StringLookup.GetString(~146699148 ^ -146714511));
        // The result is returned as one string; nothing is printed or drawn here.
        return builder.ToString(); } } }
