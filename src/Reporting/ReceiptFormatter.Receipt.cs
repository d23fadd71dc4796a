/*
 * Turns rows of ReceiptItem objects into one report string for a given print type. FormatReceipt
 * refreshes the shared display settings and gets header text plus a font array from
 * BuildReportHeader. It adds a preamble that depends on the print type, then walks every row and
 * item. For each item it emits a sign block, a fixed empty-item string, or the item's text with
 * optional span and label. BuildSignBlock renders signs from the display settings' sign list with
 * the same fonts, and BuildReportFooter, given that array too, closes the output.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Collections.Generic;
using ValdaLor.Code;
using ReceiptModel;

namespace Reporting {
    internal partial class ReceiptFormatter {
        /// <summary>
        /// Builds the sign block for one Leftright or Updown item. The sideBySide flag picks one of
        /// two layouts, and within each, SignCount 1 to 4 decides how many signs are written. Any
        /// other count returns an empty string. Sign texts come only from even positions of
        /// SignList (0, 2, 4, 6), so a count of n needs at least 2n-1 entries. Every sign text is
        /// wrapped with fonts[3].
        /// </summary>
        static string BuildSignBlock(ValdaLor.Code.DisplayInfo display, Font[] fonts, int firstSpan, int secondSpan, bool sideBySide) {
            StringBuilder builder = new StringBuilder();
            // This is the default picture string. When FactorSignPic is 2 it is replaced by one
            // built around Spec.CurrentDirectory, so the result then depends on that value at call
            // time.
            string signPicture = StringTable.StringLookup.Get(-1202438737 ^ -1202219235);
            if (display.FactorSignPic == 2)
            {
                signPicture = StringTable.StringLookup.Get(unchecked(-1172604777 - 1397305812) ^ 1725033513) + ValdaLor.Code.Spec.CurrentDirectory + StringTable.StringLookup.Get(-1541273612 ^ -1541296996);
            }
            // In this layout the picture follows SignList[0] for count 1, but SignList[2] for
            // counts 2 to 4.
            if (sideBySide) {
                switch (display.SignCount) {
                    case 1:
                        builder.Append(StringTable.StringLookup.Get(211998356 ^ -1761566886 ^ -1683836012));
                        // firstSpan comes before the only sign text, and the part opened with
                        // secondSpan carries no text.
                        builder.Append(StringTable.StringLookup.Get(-1354925913 ^ -1354843325) + firstSpan.ToString() + StringTable.StringLookup.Get(-1354925913 ^ -1354842947) + WrapTextWithFontNoExtra(fonts[3], display.SignList[0]) + StringTable.StringLookup.Get(-652921644 << 4 ^ -1856785356) + signPicture + StringTable.StringLookup.Get(unchecked(152259348 - 1674586929) ^ -1522276659));
                        builder.Append(StringTable.StringLookup.Get(262611214 ^ 262464234) + secondSpan.ToString() + StringTable.StringLookup.Get(-163864364 >> 6 ^ -2414023));
                        builder.Append(StringTable.StringLookup.Get(unchecked(-1172604777 - 1397305812) ^ 1725086897));
                        break;
                    case 2:
                        // Count 2 writes one group: sign 0 sized by firstSpan, then sign 2 sized
                        // by secondSpan and followed by the picture.
                        builder.Append(StringTable.StringLookup.Get(unchecked(-1749942832 - -220428709) ^ -1529508561));
                        builder.Append(StringTable.StringLookup.Get(-861164173 ^ -861376873) + firstSpan.ToString() + StringTable.StringLookup.Get(~-1686282297 ^ 1686201378) + WrapTextWithFontNoExtra(fonts[3], display.SignList[0]) + StringTable.StringLookup.Get(-920909373 ^ -920663005));
                        builder.Append(StringTable.StringLookup.Get(259677092 ^ 259627072) + secondSpan.ToString() + StringTable.StringLookup.Get(-1096402292 << 1 ^ 2102375174) + WrapTextWithFontNoExtra(fonts[3], display.SignList[2]) + StringTable.StringLookup.Get(-1933522329 << 4 ^ -871604476) + signPicture + StringTable.StringLookup.Get(-1354925913 ^ -1354923639));
                        builder.Append(StringTable.StringLookup.Get(-1541273612 ^ -1541210746));
                        break;
                    case 3:
                        // Count 3 writes two groups: signs 0 and 2 first, then sign 4 with a
                        // trailing part that has only secondSpan and no text.
                        builder.Append(StringTable.StringLookup.Get(unchecked(-1604323874 - -1765705057) ^ 161382757));
                        builder.Append(StringTable.StringLookup.Get(unchecked(-(-2105827888)) ^ 2106040788) + firstSpan.ToString() + StringTable.StringLookup.Get(-958856410 ^ -958740676) + WrapTextWithFontNoExtra(fonts[3], display.SignList[0]) + StringTable.StringLookup.Get(1224895427 >> 1 ^ 612560897));
                        builder.Append(StringTable.StringLookup.Get(-1374774464 >> 1 ^ -687567292) + secondSpan.ToString() + StringTable.StringLookup.Get(-602194264 ^ -1539734099 ^ 2015460635) + WrapTextWithFontNoExtra(fonts[3], display.SignList[2]) + StringTable.StringLookup.Get(2036563518 >> 2 ^ 509093627) + signPicture + StringTable.StringLookup.Get(-848642230 >> 2 ^ -212183300));
                        builder.Append(StringTable.StringLookup.Get(-239380881 ^ -239358947));
                        builder.Append(StringTable.StringLookup.Get(616751133 ^ 616700487));
                        builder.Append(StringTable.StringLookup.Get(-740307672 ^ -740553012) + firstSpan.ToString() + StringTable.StringLookup.Get(1270331091 ^ 1270117065) + WrapTextWithFontNoExtra(fonts[3], display.SignList[4]) + StringTable.StringLookup.Get(-1192190620 ^ -1192011644));
                        builder.Append(StringTable.StringLookup.Get(-163864364 >> 6 ^ -2413209) + secondSpan.ToString() + StringTable.StringLookup.Get(~-1896922904 ^ 1897102253));
                        builder.Append(StringTable.StringLookup.Get(unchecked(2020658070 + 602214195) ^ -1672142661));
                        break;
                    case 4:
                        // Count 4 writes two full groups: signs 0 and 2, then signs 4 and 6, each
                        // group using firstSpan then secondSpan.
                        builder.Append(StringTable.StringLookup.Get(-1627071229 ^ -1627117735));
                        builder.Append(StringTable.StringLookup.Get(211998356 ^ -1761566886 ^ -1683912150) + firstSpan.ToString() + StringTable.StringLookup.Get(unchecked(-1619027455 + -2054018017) ^ 621937210) + WrapTextWithFontNoExtra(fonts[3], display.SignList[0]) + StringTable.StringLookup.Get(-781092985 ^ -781012377));
                        builder.Append(StringTable.StringLookup.Get(97376667 ^ 97393279) + secondSpan.ToString() + StringTable.StringLookup.Get(2115011669 ^ 2115191371) + WrapTextWithFontNoExtra(fonts[3], display.SignList[2]) + StringTable.StringLookup.Get(-1354925913 ^ -1354923565) + signPicture + StringTable.StringLookup.Get(-458151799 ^ -458108505));
                        builder.Append(StringTable.StringLookup.Get(-1579754775 ^ -1579802469));
                        builder.Append(StringTable.StringLookup.Get(65883206 << 3 ^ 527079530));
                        builder.Append(StringTable.StringLookup.Get(819035104 ^ 819116036) + firstSpan.ToString() + StringTable.StringLookup.Get(53007427 << 1 ^ 106065052) + WrapTextWithFontNoExtra(fonts[3], display.SignList[4]) + StringTable.StringLookup.Get(476627139 ^ 476775715));
                        builder.Append(StringTable.StringLookup.Get(-1579754775 ^ -1579869939) + secondSpan.ToString() + StringTable.StringLookup.Get(-781092985 ^ -781012583) + WrapTextWithFontNoExtra(fonts[3], display.SignList[6]) + StringTable.StringLookup.Get(-1780482490 ^ -1780728922));
                        builder.Append(StringTable.StringLookup.Get(unchecked(152259348 - 1674586929) ^ -1522276975));
                        break;
                    default:
                        break;
                }
                return builder.ToString();
            }
            // Stacked layout, used for Updown. It has the same counts, groups and SignList
            // positions as above, but the picture always follows SignList[0].
            switch (display.SignCount) {
                case 1:
                    builder.Append(StringTable.StringLookup.Get(-1096402292 << 1 ^ 2102169410));
                    builder.Append(StringTable.StringLookup.Get(~-1896922904 ^ 1897102579) + firstSpan.ToString() + StringTable.StringLookup.Get(-1110849766 << 1 ^ 2073053742) + WrapTextWithFontNoExtra(fonts[3], display.SignList[0]) + StringTable.StringLookup.Get(-667575656 ^ -667589652) + signPicture + StringTable.StringLookup.Get(114088075 ^ 114041253));
                    builder.Append(StringTable.StringLookup.Get(-1031883586 ^ -1031964838) + secondSpan.ToString() + StringTable.StringLookup.Get(unchecked(-(-1146267432)) ^ 1146184594));
                    builder.Append(StringTable.StringLookup.Get(-1933522329 << 4 ^ -871605246));
                    break;
                case 2:
                    builder.Append(StringTable.StringLookup.Get(-642544272 ^ -642549974));
                    builder.Append(StringTable.StringLookup.Get(1372881527 ^ 1373061523) + firstSpan.ToString() + StringTable.StringLookup.Get(-667575656 ^ -667525502) + WrapTextWithFontNoExtra(fonts[3], display.SignList[0]) + StringTable.StringLookup.Get(-529548214 ^ 437134599 ^ -94281671) + signPicture + StringTable.StringLookup.Get(-384215600 ^ -384193282));
                    builder.Append(StringTable.StringLookup.Get(-458151799 ^ -458036371) + secondSpan.ToString() + StringTable.StringLookup.Get(616751133 ^ 616637955) + WrapTextWithFontNoExtra(fonts[3], display.SignList[2]) + StringTable.StringLookup.Get(1282032501 ^ 1281984149));
                    builder.Append(StringTable.StringLookup.Get(198223183 ^ 198205245));
                    break;
                case 3:
                    // As in the other layout, count 3 leaves the second group's last part with
                    // secondSpan and no text.
                    builder.Append(StringTable.StringLookup.Get(-1755215059 << 2 ^ 1569117934));
                    builder.Append(StringTable.StringLookup.Get(1270331091 ^ 1270117687) + firstSpan.ToString() + StringTable.StringLookup.Get(-1202438737 ^ -1202193995) + WrapTextWithFontNoExtra(fonts[3], display.SignList[0]) + StringTable.StringLookup.Get(1557865319 ^ 1557912083) + signPicture + StringTable.StringLookup.Get(-848642230 >> 2 ^ -212183300));
                    builder.Append(StringTable.StringLookup.Get(53007427 << 1 ^ 106064738) + secondSpan.ToString() + StringTable.StringLookup.Get(unchecked(-(450057009)) ^ -449877295) + WrapTextWithFontNoExtra(fonts[3], display.SignList[2]) + StringTable.StringLookup.Get(-1541273612 ^ -1541291500));
                    builder.Append(StringTable.StringLookup.Get(unchecked(-(-2105827888)) ^ 2105841730));
                    builder.Append(StringTable.StringLookup.Get(398711541 >> 5 ^ 12510349));
                    builder.Append(StringTable.StringLookup.Get(-514153156 ^ -514234664) + firstSpan.ToString() + StringTable.StringLookup.Get(1306944704 ^ 1306894554) + WrapTextWithFontNoExtra(fonts[3], display.SignList[4]) + StringTable.StringLookup.Get(-1583187833 << 5 ^ 877450496));
                    builder.Append(StringTable.StringLookup.Get(-313875277 << 6 ^ 1386934052) + secondSpan.ToString() + StringTable.StringLookup.Get(-602194264 ^ -1539734099 ^ 2015461311));
                    builder.Append(StringTable.StringLookup.Get(-690446956 >> 1 ^ -345197384));
                    break;
                case 4:
                    builder.Append(StringTable.StringLookup.Get(unchecked(-1444832474 + 426446147) ^ -1018408397));
                    builder.Append(StringTable.StringLookup.Get(599820349 << 2 ^ -1895701744) + firstSpan.ToString() + StringTable.StringLookup.Get(-1579754775 ^ -1579868429) + WrapTextWithFontNoExtra(fonts[3], display.SignList[0]) + StringTable.StringLookup.Get(-1541273612 ^ -1541210496) + signPicture + StringTable.StringLookup.Get(1372881527 ^ 1372879705));
                    builder.Append(StringTable.StringLookup.Get(-1950072872 ^ -1949828036) + secondSpan.ToString() + StringTable.StringLookup.Get(-1374774464 >> 1 ^ -687567938) + WrapTextWithFontNoExtra(fonts[3], display.SignList[2]) + StringTable.StringLookup.Get(1270331091 ^ 1270117171));
                    builder.Append(StringTable.StringLookup.Get(-781092985 ^ -781087243));
                    builder.Append(StringTable.StringLookup.Get(236233915 ^ 236216033));
                    builder.Append(StringTable.StringLookup.Get(-96870236 >> 6 ^ -1366938) + firstSpan.ToString() + StringTable.StringLookup.Get(~-1456878004 ^ 1456862633) + WrapTextWithFontNoExtra(fonts[3], display.SignList[4]) + StringTable.StringLookup.Get(-1583187833 << 5 ^ 877450496));
                    builder.Append(StringTable.StringLookup.Get(~314708306 ^ -314692279) + secondSpan.ToString() + StringTable.StringLookup.Get(-602194264 ^ -1539734099 ^ 2015460635) + WrapTextWithFontNoExtra(fonts[3], display.SignList[6]) + StringTable.StringLookup.Get(65883206 << 3 ^ 527017936));
                    builder.Append(StringTable.StringLookup.Get(253218821 ^ 253176439));
                    break;
                default:
                    break;
            }
            return builder.ToString();
        }

        /// <summary>
        /// fonts is filled by BuildReportHeader's out parameter, so that call must come before any
        /// fonts access. The array is then indexed at 3, at 4 and at each item's FontIndex.
        /// </summary>
        public static string FormatReceipt(List<List<ReceiptItem>> rows, PrintTypes printType) {
            DisplayInfo display = Utils.DisplayData;
            // Read refreshes the shared Utils.DisplayData object before FishWidth, FactorSign and
            // the sign settings are read below.
            display.Read();
            Font[] fonts;
            StringBuilder builder = new StringBuilder();
            builder.Append(BuildReportHeader(printType, out fonts));
            if (printType == PrintTypes.Thermal) {
                // FishWidth is inserted as text and also passed through int.Parse. A non-integer
                // value therefore throws here, before any rows are written.
                builder.Append(StringTable.StringLookup.Get(-1849583701 ^ 137342489 ^ -1712375802) + display.FishWidth + StringTable.StringLookup.Get(-32942616 ^ 1190002524 ^ -1192907936) + FontToSizedString(fonts[4], int.Parse(display.FishWidth)) + StringTable.StringLookup.Get(unchecked(1896563031 - 681020020) ^ 1215515885));
            } else {
                // Other print types describe the same font through FontToString, without any
                // width.
                builder.Append(StringTable.StringLookup.Get(unchecked(-(1818679957)) ^ -1818632997) + FontToString(fonts[4]) + StringTable.StringLookup.Get(-712303697 << 4 ^ 1488011518));
            }
            foreach (var row in rows) {
                // Each row gets its own opening and closing strings, even when it has no items or
                // its item loop stops early.
                builder.Append(StringTable.StringLookup.Get(-32942616 ^ 1190002524 ^ -1192996626));
                foreach (var item in row) {
                    if (item.Kind == ItemKind.Leftright || item.Kind == ItemKind.Updown) {
                        // When FactorSign is not 2, break leaves the item loop. This item and
                        // every later item of the same row are dropped, but the row still gets its
                        // closing string.
                        if (display.FactorSign != 2) {
                            break;
                        }
                        // A span of 5 gives firstSpan 2 and secondSpan 3, and a span of 1 gives 0
                        // and 1. Any odd remainder goes to the second half.
                        int firstSpan = item.Span / 2;
                        int secondSpan = item.Span - firstSpan;
                        // Leftright selects the first layout in BuildSignBlock, and Updown the
                        // stacked one.
                        builder.Append(BuildSignBlock(display, fonts, firstSpan, secondSpan, item.Kind == ItemKind.Leftright));
                    } else if (item.Text.Trim() == "" && item.Span < 2 && item.Kind != ItemKind.Center && item.Label == "") {
                        builder.Append(StringTable.StringLookup.Get(-781092985 ^ -781012851));
                    }
                    else {
                        builder.Append(StringTable.StringLookup.Get(97376667 ^ 97394307));
                        // Spans of 1 or less add no span text.
                        if (item.Span > 1) {
                            builder.Append(StringTable.StringLookup.Get(unchecked(-(1988515660)) ^ -1988464746) + item.Span.ToString() + StringTable.StringLookup.Get(-1917074654 ^ -1917109992));
                        }
                        // A labelled item wraps its text with fonts[item.FontIndex], which is 3 or
                        // 4 as set by the ReceiptItem constructor. An unlabelled item appends its
                        // text unwrapped after a fixed prefix. Both paths pass the text through
                        // FormatNumberText first.
                        if (item.Label != "") {
                            builder.Append(StringTable.StringLookup.Get(unchecked(-(1087322571)) ^ -1087346283) + item.Label + StringTable.StringLookup.Get(-1933522329 << 4 ^ -871605122));
                            builder.Append(WrapTextWithFontNoExtra(fonts[item.FontIndex], Formatting.PersianCalendarHelper.FormatNumberText(item.Text)));
                        }
                        else {
                            builder.Append(StringTable.StringLookup.Get(-652921644 << 4 ^ -1856784562) + Formatting.PersianCalendarHelper.FormatNumberText(item.Text));
                        }
                        builder.Append(StringTable.StringLookup.Get(-1367844514 ^ -1367826320));
                    }
                }
                builder.Append(StringTable.StringLookup.Get(1634455419 ^ 1634415881));
            }
            // This closes the body that opened after the header preamble. The footer then receives
            // the same font array the header produced.
            builder.Append(StringTable.StringLookup.Get(114088075 ^ 114041351));
            builder.Append(BuildReportFooter(printType, fonts));
            return builder.ToString();
        }
    }
}
