/*
 * Builds a printable report page as one HTML string from parallel label and value lists, with
 * display settings deciding which optional blocks appear. BuildPrintableReport first takes fonts
 * and a style suffix from BuildFishReportFooter. It then appends a watermark, the title, the
 * labelled rows in a fixed order, an optional description, a signature block, contact lines and a
 * print timestamp. Each label and most values pass through PersianCalendarHelper.FormatNumberText.
 * Most label text is wrapped by WrapTextWithFontNoExtra in fonts[3].
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using Formatting;

namespace Reporting {
    internal partial class ReceiptFormatter {
        /// <summary>
        /// Builds the whole report page as one HTML string. labels holds row labels and values the
        /// matching values, both indexed 0 to 7, or 0 to 10 when extended rows are present; qtnTn
        /// and qtnPn are not read here. title is shown at the top and is also checked for
        /// "Invoice" and "ServiceContract" to choose the signature layout.
        /// </summary>
        public static string BuildPrintableReport(string title, List<string> labels, List<string> values, List<string> qtnTn, List<string[]> qtnPn) {
            ValdaLor.Code.DisplayInfo dispInfo = ValdaLor.Code.Utils.DisplayData;
            // FishWidth is a string, so int.Parse throws if it is empty or not a whole number. Six
            // is taken off, so "300" becomes 294, and that width sizes the watermark and the
            // signature image.
            int moddedFishWidth = int.Parse(dispInfo.FishWidth);
            moddedFishWidth -= 2 * 3;
            string fontAppendix;
            Font[] fonts;
            StringBuilder page = new StringBuilder();
            // This must run first because it fills fonts and fontAppendix through out parameters.
            // Its HTML comes before the container div in the result. Indexes 1 to 4 of fonts are
            // read later, so the array needs at least five entries.
            page.Append(BuildFishReportFooter(out fonts, out fontAppendix));
            // This opens the convertContainer div that closes just before the return. The image
            // src joins the reduced width with the size string of fonts[4], e.g.
            // "294-ags@div@watermark-" followed by that string.
            page.Append("<div id='convertContainer' title=''><img class='watermark' src='" + moddedFishWidth + "-ags@div@watermark-" + FontToSizedString(fonts[4], moddedFishWidth) + "'/>");
            page.Append("<hr style='margin-top:12px;margin-bottom:0px;' /><div class='centered'>" + WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberText(title)) + "</div>");
            page.Append("<hr style='margin-top:0px;margin-bottom:5px;' />");
            // Row 0 is printed only when its value is non-empty. Row 1 always prints, so values and
            // labels need at least 8 entries.
            if ((values[0] != "")) {
                page.Append("<br /><div style='float:right;'>" + WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberText(labels[0])) + "<br />");
                page.Append("<b style='font-size:9pt;direction:ltr;'>" + PersianCalendarHelper.FormatNumberText(values[0]) + "</b></div>");
                page.Append("<div class='centered'></div><br /><hr />");
            }
            page.Append("<br /><div style='float:right;'>" + WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberText(labels[1])) + "<br />");
            page.Append("<b style='font-size:9pt;direction:ltr;'>" + PersianCalendarHelper.FormatNumberText(values[1]) + "</b></div>");
            page.Append("<div class='centered'></div>");
            // A count above 8 switches on rows 8 and 9 here and row 10 further down. Index 10 is
            // read in that case, so both lists must then hold at least 11 entries.
            if ((values.Count > 8)) {
                if ((values[8] != "")) {
                    page.Append("<br /><div style='float:right;'>" + WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberText(labels[8])) + "<br />");
                    page.Append("<b style='font-size:9pt;direction:ltr;'>" + PersianCalendarHelper.FormatNumberText(values[8]) + "</b></div>");
                    page.Append("<hr />");
                }
                if ((values[9] != "")) {
                    page.Append("<br /><div style='float:right;'>" + WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberText(labels[9])) + "<br />");
                    page.Append("<b style='font-size:9pt;direction:ltr;'>" + PersianCalendarHelper.FormatNumberText(values[9]) + "</b></div>");
                    page.Append("<hr />");
                }
            }
            // Row 2 differs from the other rows: its label and value share one line inside the
            // div, with no bold value and no rule after it.
            if ((values[2] != "")) {
                page.Append("<br /><div style='float:right;'>" + WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberText(labels[2])) + PersianCalendarHelper.FormatNumberText(values[2]) + "</div>");
                page.Append("<br />");
            }
            // Rows 3 and 4 print as a pair and depend only on value 3. If value 3 is empty, row 4
            // is left out even when value 4 has text.
            if ((values[3] != "")) {
                page.Append("<br /><div style='float:right;'>" + WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberText(labels[3])) + "<br />");
                page.Append("<b style='font-size:9pt;direction:ltr;'>" + PersianCalendarHelper.FormatNumberText(values[3]) + "</b></div>");
                page.Append("<div class='centered'></div><br /><hr />");
                page.Append("<br /><div style='float:right;'>" + WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberText(labels[4])) + "<br />");
                page.Append("<b style='font-size:9pt;direction:ltr;'>" + PersianCalendarHelper.FormatNumberText(values[4]) + "</b></div>");
                page.Append("<div class='centered'></div><br /><hr />");
            }
            // Row 10 is placed after rows 3 and 4 rather than after rows 8 and 9, so its position
            // on the page does not follow index order.
            if ((values.Count > 8)) {
                if (values[10] != "") {
                    page.Append("<br /><div style='float:right;'>" + WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberText(labels[10])) + "<br />");
                    page.Append("<b style='font-size:9pt;direction:ltr;'>" + PersianCalendarHelper.FormatNumberText(values[10]) + "</b></div>");
                    page.Append("<hr />");
                }
            }
            // Rows 5 and 6 always print, even when empty. Value 5 is also wrapped with fonts[3],
            // while the other values are only number-formatted.
            page.Append("<br /><br /><div style='float:right;'>" + WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberText(labels[5])) + "<br />");
            page.Append("<b style='font-size:9pt;direction:ltr;'>" + WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberText(values[5])) + "</b></div>");
            page.Append("<div class='centered'></div>");
            page.Append("<br /><br /><div style='float:right;'>" + WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberText(labels[6])) + "<br />");
            page.Append("<b style='font-size:9pt;direction:ltr;'>" + PersianCalendarHelper.FormatNumberText(values[6]) + "</b></div>");
            page.Append("<hr />");
            if ((values[7] != "")) {
                page.Append("<br /><div style='float:right;'>" + WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberText(labels[7])) + "<br />");
                // Each underscore in value 7 becomes a CRLF, so the caller can put several lines
                // into one entry.
                page.Append("<b style='font-size:9pt;direction:ltr;'>" + PersianCalendarHelper.FormatNumberText(values[7].Replace("_", "\r\n")) + "</b></div>");
                page.Append("<hr />");
            }
            // A setting value of 2 turns this block on. The description stores breaks as "<br/>"
            // tags, and these are turned into CRLF before the text is number-formatted.
            if ((dispInfo.FactorConstDesc == 2)) {
                if ((dispInfo.ConstDesc != "")) {
                    page.Append("<br /><b style='font-size:9pt;color:#416aa5;background-color:#ebe9da;'>" + PersianCalendarHelper.FormatNumberText(dispInfo.ConstDesc.Replace("<br/>", "\r\n")) + "</b>");
                }
            }
            if ((dispInfo.FactorSign == 2)) {
                // signContent is the piece placed under a signer name. By default it is an opening
                // bold tag, and the "</b>" in each branch below closes it.
                string signContent = "<b style='font-size:9pt;color:gray;'>";
                // The logo image replaces the bold tag only when FactorSignPic is 2 and the title
                // does not contain "ServiceContract".
                if (((dispInfo.FactorSignPic == 2)
                            && !title.Contains("ServiceContract"))) {
                    // The image width is 40 percent of the reduced width, so 294 gives "117.6"
                    // through double.ToString. The file path is built from Spec.CurrentDirectory.
                    signContent = ("<img class='watermark' src='" + ((moddedFishWidth * 0.4).ToString() + ("-ags@div@watermarkSign-" + (ValdaLor.Code.Spec.CurrentDirectory + "Temp/silverlogo.gif'/>"))));
                }
                // Invoice and ServiceContract titles put signContent under the first signer on the
                // right. Every other title puts it under the second signer on the left.
                if ((title.Contains("Invoice")
                            || title.Contains("ServiceContract"))) {
                    // SignCount picks how many names print. SignList is read only at even indexes
                    // 0, 2, 4 and 6, so a count of n needs at least 2n-1 entries. A count outside
                    // 1 to 4 prints no signature block.
                    if ((dispInfo.SignCount == 1)) {
                        page.Append("<br />" + WrapTextWithFontNoExtra(fonts[3], dispInfo.SignList[0])
                                        + ("<br />" + (signContent + "</b><br /><br /><br />")));
                    } else if ((dispInfo.SignCount == 2)) {
                        page.Append("<br /><div style='float:right;'>" + WrapTextWithFontNoExtra(fonts[3], dispInfo.SignList[0])
                                        + ("<br />" + (signContent + ("</b></div><div style='float:left;'>" + (WrapTextWithFontNoExtra(fonts[3], dispInfo.SignList[2]) + "</div><div class='centered'></div><br />")))));
                    } else if ((dispInfo.SignCount == 3)) {
                        page.Append("<br /><div style='float:right;'>" + WrapTextWithFontNoExtra(fonts[3], dispInfo.SignList[0])
                                        + ("<br />" + (signContent + ("</b></div><div style='float:left;'>" + (WrapTextWithFontNoExtra(fonts[3], dispInfo.SignList[2]) + "</div><div class='centered'></div><br />")))));
                        // With three signers, the third name sits alone on the right of a second
                        // row.
                        page.Append("<div style='float:right;'>" + WrapTextWithFontNoExtra(fonts[3], dispInfo.SignList[4]) + "</div><div class='centered'></div><br />");
                    } else if ((dispInfo.SignCount == 4)) {
                        page.Append("<br /><div style='float:right;'>" + WrapTextWithFontNoExtra(fonts[3], dispInfo.SignList[0])
                                        + ("<br />" + (signContent + ("</b></div><div style='float:left;'>" + (WrapTextWithFontNoExtra(fonts[3], dispInfo.SignList[2]) + "</div><div class='centered'></div><br />")))));
                        // With four signers, the second row mirrors the first: index 4 goes on the
                        // right and index 6 on the left.
                        page.Append("<div style='float:right;'>" + WrapTextWithFontNoExtra(fonts[3], dispInfo.SignList[4])
                                        + ("</div><div style='float:left;'>" + (WrapTextWithFontNoExtra(fonts[3], dispInfo.SignList[6]) + "</div><div class='centered'></div><br />")));
                    }
                } else if ((dispInfo.SignCount == 1)) {
                    // From here down the layouts match the branch above, except that signContent
                    // follows the left-hand name.
                    page.Append("<br />" + WrapTextWithFontNoExtra(fonts[3], dispInfo.SignList[0]) + ("<br />" + (signContent + "</b><br /><br /><br />")));
                } else if ((dispInfo.SignCount == 2)) {
                    page.Append("<br /><div style='float:right;'>" + WrapTextWithFontNoExtra(fonts[3], dispInfo.SignList[0]) + ("</div><div style='float:left;'>"
                                    + (WrapTextWithFontNoExtra(fonts[3], dispInfo.SignList[2]) + ("<br />" + (signContent + "</b></div><div class='centered'></div><br />")))));
                } else if ((dispInfo.SignCount == 3)) {
                    page.Append("<br /><div style='float:right;'>" + WrapTextWithFontNoExtra(fonts[3], dispInfo.SignList[0]) + ("</div><div style='float:left;'>"
                                    + (WrapTextWithFontNoExtra(fonts[3], dispInfo.SignList[2]) + ("<br />" + (signContent + "</b></div><div class='centered'></div><br />")))));
                    page.Append("<div style='float:right;'>" + WrapTextWithFontNoExtra(fonts[3], dispInfo.SignList[4]) + "</div><div class='centered'></div><br />");
                } else if ((dispInfo.SignCount == 4)) {
                    page.Append("<br /><div style='float:right;'>" + WrapTextWithFontNoExtra(fonts[3], dispInfo.SignList[0]) + ("</div><div style='float:left;'>"
                                    + (WrapTextWithFontNoExtra(fonts[3], dispInfo.SignList[2]) + ("<br />" + (signContent + "</b></div><div class='centered'></div><br />")))));
                    page.Append("<div style='float:right;'>" + WrapTextWithFontNoExtra(fonts[3], dispInfo.SignList[4])
                                    + ("</div><div style='float:left;'>" + (WrapTextWithFontNoExtra(fonts[3], dispInfo.SignList[6]) + "</div><div class='centered'></div><br />")));
                }
            }
            page.Append("<hr />");
            // A value of 3 turns on the phone and address lines. The phone text is
            // number-formatted in fonts[1], while the address uses fonts[2] without number
            // formatting.
            if ((dispInfo.Tel == 3)
                        || (dispInfo.Address == 3)) {
                string extendedInfo = "";
                if ((dispInfo.Tel == 3)) {
                    extendedInfo = (extendedInfo + WrapTextWithFontNoExtra(fonts[1], PersianCalendarHelper.FormatNumberText(dispInfo.TelText)) + "<br />");
                }
                if ((dispInfo.Address == 3)) {
                    extendedInfo = (extendedInfo + WrapTextWithFontNoExtra(fonts[2], dispInfo.AddressText) + "<br />");
                }
                // The empty centered div sits between the floated rows above and the contact
                // block.
                page.Append("<div class='centered'></div>");
                page.Append("<div class='vamur2'>" + extendedInfo + "</div>");
                page.Append("<hr />");
            }
            // The timestamp prints only when PrintDate is 2. It uses a default background colour
            // that is replaced when PrintDateColor is 1. fontAppendix adds the font style from
            // BuildFishReportFooter to the inline style.
            if ((dispInfo.PrintDate == 2)) {
                string dateColor = "70ad47";
                if ((dispInfo.PrintDateColor == 1)) {
                    dateColor = "2b579a";
                }
                page.Append("<span id='saveTime' style='background-color:" + dateColor + ";color:white;direction:rtl;" + fontAppendix + "'>");
                page.Append("<b>");
                // The time and the date come from one reading of the clock, so they are of one day.
                DateTime printTime = DateTime.Now;
                // "H:mm:ss" gives a 24-hour time without a leading zero on the hour, e.g. 9:05:03.
                // The date part comes from FormatDateForDisplay, and both parts are then
                // number-formatted.
                page.Append("تاریخ چاپ: " + PersianCalendarHelper.FormatNumberText(printTime.ToString("H:mm:ss")) + " "
                                + PersianCalendarHelper.FormatNumberText(PersianCalendarHelper.FormatDateForDisplay(printTime)));
                page.Append("</b></span><br /><hr />");
            }
            // The closing credit shows Spec.SoftwareNameFaReport as a link that opens in a new
            // tab, followed by fixed registration text.
            page.Append("<br /><center style='" + fontAppendix + "'>");
            page.Append("<font color='#4898C9'>");
            page.Append("<a href='http://www.vendor.example/' target='_blank' style='text-decoration:none;color:#8B1010;'>" + ValdaLor.Code.Spec.SoftwareNameFaReport + "</a></font>");
            page.Append("</center><hr style='color: #816900 !important;' />");
            page.Append("<br />registry.example<br />نسخه ۱-۲-۱ - ثبت پروانه<br />");
            // This closes the convertContainer div opened with the watermark, so any content added
            // after it falls outside the container.
            page.Append("</div>");
            return page.ToString();
        }
    }
}
