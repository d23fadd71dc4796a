/*
 * Builds the text blocks for printed reports and invoices by concatenating entries fetched from
 * StringTable.StringLookup with values from the shared display settings in
 * ValdaLor.Code.Utils.DisplayData. The two paper-aware builders, BuildReportHeader and
 * BuildInvoiceBody, first choose fonts, a paper name, a logo size and cell/table entries for the
 * A4 case or the other case. They pass the chosen fonts and logo size to BuildDisplayText or
 * BuildCompactDisplayText, then splice the result into a fixed sequence of table entries.
 * BuildFishReportFooter does the same with its own font range and no paper switch, while
 * BuildSupportInfo depends only on the license state.
 */
using System;
using System.Drawing;
using System.Text;
#pragma warning disable
namespace Reporting
{
    internal partial class ReceiptFormatter
    {
        /// <summary>
        /// Returns the assembled header text and reports through the out parameters which fonts and
        /// paper name go with it, so the caller can use the same choice. Every call allocates a new
        /// five-element array, but its elements are the same Font objects held in display.Fonts, so
        /// disposing them would affect every later report.
        /// </summary>
        public static string BuildReportHeader(bool isA4, out System.Drawing.Font[] fonts, out string paperName)
        {
            // Every display value below is read through this one reference, so one call sees a
            // single DisplayInfo object even if Utils.DisplayData is replaced meanwhile.
            ValdaLor.Code.DisplayInfo display = ValdaLor.Code.Utils.DisplayData;
            // The A4 defaults use display.Fonts[0] through [4]; this method and BuildInvoiceBody
            // need at least ten entries in display.Fonts, because the other paper case reads
            // indexes 5 to 9.
            fonts = new System.Drawing.Font[5];
            fonts[0] = display.Fonts[0];
            fonts[1] = display.Fonts[1];
            fonts[2] = display.Fonts[2];
            fonts[3] = display.Fonts[3];
            fonts[4] = display.Fonts[4];
            // titleCell, paperName, logoSize and tableStyle start with their A4 values and are
            // only overwritten in the branch below, so each holds exactly one of the two variants
            // when it is used.
            string titleCell = StringTable.StringLookup.GetString(-560981415 ^ -560952493);
            paperName = StringTable.StringLookup.GetString(unchecked(-(450057009)) ^ -450085409);
            string logoSize = display.LogoSizeA4;
            string tableStyle = StringTable.StringLookup.GetString(2115011669 ^ 2115008149);
            // For a non-A4 call every font slot shifts by five, so fonts[0] becomes
            // display.Fonts[5] and fonts[4] becomes display.Fonts[9], and the four strings switch
            // to their other variants together.
            if (!isA4)
            {
                fonts[0] = display.Fonts[5];
                fonts[1] = display.Fonts[6];
                fonts[2] = display.Fonts[7];
                fonts[3] = display.Fonts[8];
                fonts[4] = display.Fonts[9];
                titleCell = StringTable.StringLookup.GetString(-1094573134 ^ -1094536522);
                paperName = StringTable.StringLookup.GetString(1472749368 ^ 1472777778);
                logoSize = display.LogoSizeA5;
                tableStyle = StringTable.StringLookup.GetString(unchecked(-(450057009)) ^ -450100903);
            }
            // Called only after the paper branch, so BuildDisplayText receives the fonts and logo
            // size that were actually selected; moving it above the if would always embed the A4
            // values.
            string displayText = BuildDisplayText(fonts, logoSize);
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(StringTable.StringLookup.GetString(-1543920221 << 5 ^ 2134132592));
            builder.Append(StringTable.StringLookup.GetString(-1096402292 << 1 ^ 2102167248));
            // The even, odd, line, header and title colour fields are inserted between fixed pairs
            // of table entries, so their text goes straight into the output without any escaping
            // or validation here.
            builder.Append(StringTable.StringLookup.GetString(unchecked(-(-1146267432)) ^ 1146246388) + display.BackColorEven + StringTable.StringLookup.GetString(-642544272 ^ -642549412));
            builder.Append(StringTable.StringLookup.GetString(616751133 ^ 616698923) + display.BackColorOdd + StringTable.StringLookup.GetString(1557865319 ^ 1557911371));
            builder.Append(StringTable.StringLookup.GetString(unchecked(224549609 - 692519408) ^ -467948419) + display.Line + StringTable.StringLookup.GetString(1630362966 ^ 1630382458));
            builder.Append(StringTable.StringLookup.GetString(1224895427 >> 1 ^ 612538199));
            builder.Append(StringTable.StringLookup.GetString(-384215600 ^ -384108844));
            builder.Append(StringTable.StringLookup.GetString(unchecked(-(-1447488025)) ^ 1447381323));
            builder.Append(StringTable.StringLookup.GetString(unchecked(-(-1146267432)) ^ 1146333012));
            builder.Append(StringTable.StringLookup.GetString(398711541 >> 5 ^ 12512237) + display.BackColorHeader + StringTable.StringLookup.GetString(unchecked(224549609 - 692519408) ^ -467948177));
            builder.Append(StringTable.StringLookup.GetString(-929584925 ^ -929821485) + display.BackColorHeader + StringTable.StringLookup.GetString(-1229916517 ^ -1229978867));
            builder.Append(StringTable.StringLookup.GetString(-1755215059 << 2 ^ 1569118486) + display.BackColorTitle + StringTable.StringLookup.GetString(-690446956 >> 1 ^ -345195684));
            builder.Append(StringTable.StringLookup.GetString(2036563518 >> 2 ^ 509311751) + display.BackColorTitle + StringTable.StringLookup.GetString(unchecked(-(1238957526)) ^ -1238894660));
            builder.Append(StringTable.StringLookup.GetString(476627139 ^ 476692923));
            builder.Append(StringTable.StringLookup.GetString(~-815251784 ^ 815031803) + display.BackColorHeader + StringTable.StringLookup.GetString(unchecked(-(-1447488025)) ^ 1447436175));
            builder.Append(StringTable.StringLookup.GetString(unchecked(-(1818679957)) ^ -1818590821) + display.BackColorTitle + StringTable.StringLookup.GetString(-1824894930 ^ -1824873032));
            builder.Append(StringTable.StringLookup.GetString(253218821 ^ 252998989) + display.BackColorOdd + StringTable.StringLookup.GetString(unchecked(-(1087322571)) ^ -1087360093));
            builder.Append(StringTable.StringLookup.GetString(~-1686282297 ^ 1686263238));
            // dateColor holds the default entry and is replaced only when PrintDateColor is
            // exactly 1; any other value, including 0 or 2, keeps the default.
            string dateColor = StringTable.StringLookup.GetString(-458151799 ^ -458105189);
            if (display.PrintDateColor == 1)
            {
                dateColor = StringTable.StringLookup.GetString(-1917074654 ^ -1917111018);
            }
            builder.Append(StringTable.StringLookup.GetString(616751133 ^ 616699467));
            builder.Append(StringTable.StringLookup.GetString(unchecked(-1619027455 + -2054018017) ^ 621883644));
            // tableStyle and titleCell, chosen by paper size above, each appear twice: here around
            // the software name and again in the date row below.
            builder.Append(StringTable.StringLookup.GetString(1372881527 ^ 1372878335) + tableStyle + StringTable.StringLookup.GetString(97376667 ^ 97332793) + titleCell + StringTable.StringLookup.GetString(-1237865852 ^ -1237888274) + ValdaLor.Code.Spec.SoftwareNameFaReport + StringTable.StringLookup.GetString(901877744 << 2 ^ -687421610));
            // displayText is wrapped by two fixed entries here and never modified by this method.
            builder.Append(StringTable.StringLookup.GetString(-652921644 << 4 ^ -1856785010) + displayText + StringTable.StringLookup.GetString(unchecked(-1619027455 + -2054018017) ^ 621887246));
            builder.Append(StringTable.StringLookup.GetString(-239380881 ^ -239361561) + tableStyle + StringTable.StringLookup.GetString(398711541 >> 5 ^ 12511605) + titleCell + StringTable.StringLookup.GetString(256359101 ^ -1540551200 ^ -1419096479) + dateColor + StringTable.StringLookup.GetString(-712303697 << 4 ^ 1488012216));
            // The date part is appended only when PrintDate equals 2; with 0, 1 or any other value
            // the row still gets its opening and closing entries but stays empty.
            if (display.PrintDate == 2)
            {
                // The day comes from DateTime.Today through FormatDateForDisplay and the time from
                // DateTime.Now with a format entry from the table; both strings then pass through
                // FormatNumberText before being appended.
                builder.Append(StringTable.StringLookup.GetString(-642544272 ^ -642550752) + Formatting.PersianCalendarHelper.FormatNumberText(Formatting.PersianCalendarHelper.FormatDateForDisplay(System.DateTime.Today)) + StringTable.StringLookup.GetString(1372881527 ^ 1372879619) + Formatting.PersianCalendarHelper.FormatNumberText(System.DateTime.Now.ToString(StringTable.StringLookup.GetString(-458151799 ^ -458108659))));
            }
            builder.Append(StringTable.StringLookup.GetString(-96870236 >> 6 ^ -1565012));
            builder.Append(StringTable.StringLookup.GetString(-667575656 ^ -667589878));
            // No trailing content is added after these closing entries, so the caller receives the
            // complete header in one string.
            return builder.ToString();
        }
        /// <summary>
        /// Follows the same paper selection as BuildReportHeader, adds an infoCell variant, and
        /// fills the info row with the caller's invoice number and date instead of the current
        /// date.
        /// </summary>
        public static string BuildInvoiceBody(bool isA4, out System.Drawing.Font[] fonts, out string paperName, string numberCaption, string number, string dateCaption, string date)
        {
            ValdaLor.Code.DisplayInfo display = ValdaLor.Code.Utils.DisplayData;
            fonts = new System.Drawing.Font[5];
            fonts[0] = display.Fonts[0];
            fonts[1] = display.Fonts[1];
            fonts[2] = display.Fonts[2];
            fonts[3] = display.Fonts[3];
            fonts[4] = display.Fonts[4];
            string titleCell = StringTable.StringLookup.GetString(-458151799 ^ -458114685);
            paperName = StringTable.StringLookup.GetString(-1541273612 ^ -1541237020);
            // infoCell is a third paper-dependent entry that only this method uses; it wraps the
            // number and date row.
            string infoCell = StringTable.StringLookup.GetString(1630362966 ^ 1630391360);
            string logoSize = display.LogoSizeA4;
            string tableStyle = StringTable.StringLookup.GetString(unchecked(-(1818679957)) ^ -1818634325);
            // As in the header, non-A4 output moves fonts to display.Fonts[5] through [9] and
            // swaps titleCell, paperName, infoCell, logoSize and tableStyle as a group.
            if (!isA4)
            {
                fonts[0] = display.Fonts[5];
                fonts[1] = display.Fonts[6];
                fonts[2] = display.Fonts[7];
                fonts[3] = display.Fonts[8];
                fonts[4] = display.Fonts[9];
                titleCell = StringTable.StringLookup.GetString(-529548214 ^ 437134599 ^ -94304183);
                paperName = StringTable.StringLookup.GetString(~-1686282297 ^ 1686253874);
                infoCell = StringTable.StringLookup.GetString(~-1896922904 ^ 1896886249);
                logoSize = display.LogoSizeA5;
                tableStyle = StringTable.StringLookup.GetString(~-1896922904 ^ 1896878721);
            }
            // Uses BuildCompactDisplayText rather than BuildDisplayText, still after the paper
            // branch so the selected fonts and logo size are passed.
            string displayText = BuildCompactDisplayText(fonts, logoSize);
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(StringTable.StringLookup.GetString(-458151799 ^ -458105959));
            builder.Append(StringTable.StringLookup.GetString(-1192190620 ^ -1192202580));
            builder.Append(StringTable.StringLookup.GetString(-1094573134 ^ -1094528914) + display.BackColorEven + StringTable.StringLookup.GetString(1080685735 << 4 ^ 111132252));
            builder.Append(StringTable.StringLookup.GetString(1557865319 ^ 1557911377) + display.BackColorOdd + StringTable.StringLookup.GetString(-1855334579 ^ -1855380639));
            builder.Append(StringTable.StringLookup.GetString(-1780482490 ^ -1780544830) + display.Line + StringTable.StringLookup.GetString(unchecked(-1619027455 + -2054018017) ^ 621883916));
            builder.Append(StringTable.StringLookup.GetString(-1096402292 << 1 ^ 2102384558));
            builder.Append(StringTable.StringLookup.GetString(-602194264 ^ -1539734099 ^ 2015434753));
            builder.Append(StringTable.StringLookup.GetString(-920909373 ^ -920671599));
            builder.Append(StringTable.StringLookup.GetString(-458151799 ^ -458217227));
            builder.Append(StringTable.StringLookup.GetString(53007427 << 1 ^ 105995708) + display.BackColorHeader + StringTable.StringLookup.GetString(-1691988536 >> 6 ^ -26448735));
            builder.Append(StringTable.StringLookup.GetString(-1579754775 ^ -1579843879) + display.BackColorHeader + StringTable.StringLookup.GetString(-848642230 >> 2 ^ -212182460));
            builder.Append(StringTable.StringLookup.GetString(-1543920221 << 5 ^ 2134131138) + display.BackColorTitle + StringTable.StringLookup.GetString(-1229916517 ^ -1229978867));
            builder.Append(StringTable.StringLookup.GetString(-259092738 << 3 ^ -2072521864) + display.BackColorTitle + StringTable.StringLookup.GetString(819035104 ^ 819039862));
            builder.Append(StringTable.StringLookup.GetString(602295913 ^ 602361617));
            builder.Append(StringTable.StringLookup.GetString(-1202438737 ^ -1202218733) + display.BackColorHeader + StringTable.StringLookup.GetString(128162586 ^ 128151180));
            builder.Append(StringTable.StringLookup.GetString(1009264865 >> 4 ^ 62989950) + display.BackColorTitle + StringTable.StringLookup.GetString(906216319 << 2 ^ -670042006));
            builder.Append(StringTable.StringLookup.GetString(-642544272 ^ -642766792) + display.BackColorOdd + StringTable.StringLookup.GetString(-368004236 ^ -368032030));
            builder.Append(StringTable.StringLookup.GetString(1472749368 ^ 1472768710));
            builder.Append(StringTable.StringLookup.GetString(-1950072872 ^ -1950037618));
            builder.Append(StringTable.StringLookup.GetString(-458151799 ^ -458105259));
            // The title row is built the same way as in the header, from tableStyle, titleCell and
            // SoftwareNameFaReport.
            builder.Append(StringTable.StringLookup.GetString(-2124258447 ^ 253539202 ^ -1904334981) + tableStyle + StringTable.StringLookup.GetString(-958856410 ^ -958794620) + titleCell + StringTable.StringLookup.GetString(1282032501 ^ 1282063135) + ValdaLor.Code.Spec.SoftwareNameFaReport + StringTable.StringLookup.GetString(1630362966 ^ 1630381504));
            builder.Append(StringTable.StringLookup.GetString(-740307672 ^ -740346394) + displayText + StringTable.StringLookup.GetString(unchecked(-1172604777 - 1397305812) ^ 1725087725));
            // The info row is opened here, before either optional part, so it is emitted even when
            // both number and date are disabled.
            builder.Append(StringTable.StringLookup.GetString(~314708306 ^ -314762971) + tableStyle + StringTable.StringLookup.GetString(-1237865852 ^ -1237885658) + infoCell + StringTable.StringLookup.GetString(~146699148 ^ -146765767));
            // The number part is added only when FactorNumber equals 2, and the date part only
            // when FactorDate equals 2; the checks are independent, so FactorNumber 2 with
            // FactorDate 0 gives only the caption and number.
            if (display.FactorNumber == 2)
            {
                // Both the caption and the value pass through FormatNumberText, and a separator
                // entry follows the number so a date appended next does not run into it.
                builder.Append(Formatting.PersianCalendarHelper.FormatNumberText(numberCaption) + StringTable.StringLookup.GetString(-1849583701 ^ 137342489 ^ -1712480356) + Formatting.PersianCalendarHelper.FormatNumberText(number) + StringTable.StringLookup.GetString(-516813905 ^ 895745066 ^ -732885263));
            }
            if (display.FactorDate == 2)
            {
                // Unlike the number part, no closing entry follows the date here; the row is
                // closed by the two appends below in every case.
                builder.Append(Formatting.PersianCalendarHelper.FormatNumberText(dateCaption) + StringTable.StringLookup.GetString(unchecked(1020949916 - 226004885) ^ 794968105) + Formatting.PersianCalendarHelper.FormatNumberText(date));
            }
            builder.Append(StringTable.StringLookup.GetString(-920909373 ^ -920850195));
            builder.Append(StringTable.StringLookup.GetString(1270331091 ^ 1270304577));
            return builder.ToString();
        }
        /// <summary>
        /// Returns an empty string when the license is active; otherwise it builds a block from
        /// caption, the current directory and the software name.
        /// </summary>
        public static string BuildSupportInfo(string caption)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            // With IsActivated true nothing is appended, so the empty builder gives an empty
            // string and callers can concatenate the result unconditionally.
            if (!Launcher.Program.LicenseService.IsActivated)
            {
                builder.Append(StringTable.StringLookup.GetString(1153811401 ^ 1153852927) + caption + StringTable.StringLookup.GetString(-1374774464 >> 1 ^ -687543448));
                builder.Append(StringTable.StringLookup.GetString(~-1456878004 ^ 1456838473));
                // CurrentDirectory and SoftwareNameFa are inserted as they are, between fixed
                // table entries.
                builder.Append(StringTable.StringLookup.GetString(1557865319 ^ 1557693483) + ValdaLor.Code.Spec.CurrentDirectory + StringTable.StringLookup.GetString(unchecked(-1604323874 - -1765705057) ^ 161340559));
                builder.Append(unchecked(StringTable.StringLookup.GetString(-(-2105827888) ^ 2106050024) + ValdaLor.Code.Spec.SoftwareNameFa + StringTable.StringLookup.GetString(-(-1447488025) ^ 1447379523)));
                builder.Append(StringTable.StringLookup.GetString(-1374774464 >> 1 ^ -687360046));
                builder.Append(StringTable.StringLookup.GetString(-2124258447 ^ 253539202 ^ -1904380407));
                builder.Append(StringTable.StringLookup.GetString(unchecked(-(-1146267432)) ^ 1146163108));
                builder.Append(StringTable.StringLookup.GetString(259677092 ^ 259695062));
                builder.Append(StringTable.StringLookup.GetString(unchecked(-645857343 - -585478121) ^ -60402394));
            }
            return builder.ToString();
        }
        /// <summary>
        /// Uses its own font range and logo size with no paper switch, so paperName is always set
        /// to the same single table entry.
        /// </summary>
        public static string BuildFishReportFooter(out System.Drawing.Font[] fonts, out string paperName)
        {
            ValdaLor.Code.DisplayInfo display = ValdaLor.Code.Utils.DisplayData;
            // This method reads display.Fonts[10] through [14], so display.Fonts needs at least
            // fifteen entries for it to work.
            fonts = new System.Drawing.Font[5];
            fonts[0] = display.Fonts[10];
            fonts[1] = display.Fonts[11];
            fonts[2] = display.Fonts[12];
            fonts[3] = display.Fonts[13];
            fonts[4] = display.Fonts[14];
            paperName = StringTable.StringLookup.GetString(114088075 ^ 114051483);
            string logoSize = display.LogoSizeFish;
            // Unlike BuildInvoiceBody, this uses the full BuildDisplayText with the fish logo
            // size.
            string displayText = BuildDisplayText(fonts, logoSize);
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(StringTable.StringLookup.GetString(unchecked(-806576571 - 1119142501) ^ -1925764880));
            builder.Append(StringTable.StringLookup.GetString(114088075 ^ 114043715));
            // display.Line is the only colour setting used here; none of the background colour
            // fields appear in this output.
            builder.Append(StringTable.StringLookup.GetString(1979091564 ^ 1979086284) + display.Line + StringTable.StringLookup.GetString(unchecked(-1749942832 - -220428709) ^ -1529511079));
            builder.Append(StringTable.StringLookup.GetString(-1130720371 ^ -1130654735));
            builder.Append(StringTable.StringLookup.GetString(-368004236 ^ -367938624));
            builder.Append(StringTable.StringLookup.GetString(-239380881 ^ -239446369));
            builder.Append(StringTable.StringLookup.GetString(unchecked(-1749942832 - -220428709) ^ -1529579939));
            builder.Append(StringTable.StringLookup.GetString(-1541273612 ^ -1541208432));
            builder.Append(StringTable.StringLookup.GetString(-1541273612 ^ -1541208436));
            builder.Append(StringTable.StringLookup.GetString(-1192190620 ^ -1192204134));
            builder.Append(StringTable.StringLookup.GetString(unchecked(-(1988515660)) ^ -1988534558));
            builder.Append(StringTable.StringLookup.GetString(unchecked(-(-2105827888)) ^ 2105841808));
            // The display text goes last and is followed by one closing entry, so all fixed
            // entries above precede it.
            builder.Append(StringTable.StringLookup.GetString(-667575656 ^ -667590058) + displayText + StringTable.StringLookup.GetString(128162586 ^ 128148020));
            builder.Append(StringTable.StringLookup.GetString(-529548214 ^ 437134599 ^ -94281505));
            return builder.ToString();
        }
    }
}
