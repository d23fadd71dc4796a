/*
 * Builds the HTML for printed reports and receipts on three paper types (A4, A5 and Thermal),
 * reading all settings from the shared ValdaLor.Code.Utils.DisplayData. BuildReportHeader writes
 * the document head with CSS, opens the body and a table, and ends with an open tbody. It also
 * returns five fonts through its out parameter. The caller appends body rows, then calls
 * BuildReportFooter with those same fonts, which adds footer rows and closes the tbody and table.
 * BuildContactLine is separate: it builds a one-line title with contact details, choosing each
 * part through the Factor settings.
 */
using System;
using Formatting;

namespace Reporting {
    internal partial class ReceiptFormatter {
        /// <summary>
        /// Each of tel, mobile and address is included only when its trimmed value is non-empty and
        /// its DisplayData factor equals 2. Because Trim is called on each argument, a null
        /// argument throws NullReferenceException.
        /// </summary>
        public static string BuildContactLine(string title, string tel, string mobile, string address, ValdaLor.Code.PrintTypes printType) {
            string text = "";
            // Parts are appended in the fixed order tel, mobile, address, and each one ends with "
            // - <label> - ".
            if (tel.Trim() != "" && ValdaLor.Code.Utils.DisplayData.FactorTel == 2) {
                text += tel.Trim() + " - Tel - ";
            }

            if (mobile.Trim() != "" && ValdaLor.Code.Utils.DisplayData.FactorMobile == 2) {
                text += mobile.Trim() + " - Mobile - ";
            }

            if (address.Trim() != "" && ValdaLor.Code.Utils.DisplayData.FactorAddress == 2) {
                text += address.Trim() + " - Address - ";
            }

            if (text != "") {
                // Cuts the trailing " - " left by the last part. For example, tel "123" alone
                // gives "123 - Tel - ", which becomes "123 - Tel".
                text = text.Substring(0, text.Length - 3);
            }

            // The two branches differ only in the " Rpt" suffix. With title "Receipt" and the text
            // above, Thermal gives "Receipt of 123 - Tel" and other types give "Receipt of 123 -
            // Tel Rpt". With no parts, both return the title unchanged.
            if (printType == ValdaLor.Code.PrintTypes.Thermal) {
                if (text == "") {
                    return title;
                }

                return title + " of " + text;
            }

            if (text == "") {
                return title;
            }

            return title + " of " + text + " Rpt";
        }

        public static string BuildReportHeader(ValdaLor.Code.PrintTypes printType, out System.Drawing.Font[] fonts) {
            ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
            // The array always has five slots. A print type matching none of the cases leaves
            // every slot null and logoSize empty.
            fonts = new System.Drawing.Font[5];
            string titleWidth = "";
            string logoSize = "";
            string cellWidth = "";

            switch (printType) {
                // A4 takes DisplayData.Fonts[0..4], A5 takes [5..9] and Thermal takes [10..14], so
                // DisplayData.Fonts must hold at least 15 entries.
                case ValdaLor.Code.PrintTypes.A4:
                    fonts[0] = displayData.Fonts[0];
                    fonts[1] = displayData.Fonts[1];
                    fonts[2] = displayData.Fonts[2];
                    fonts[3] = displayData.Fonts[3];
                    fonts[4] = displayData.Fonts[4];
                    titleWidth = "150";
                    logoSize = displayData.LogoSizeA4;
                    cellWidth = "980px";
                    break;
                case ValdaLor.Code.PrintTypes.A5:
                    fonts[0] = displayData.Fonts[5];
                    fonts[1] = displayData.Fonts[6];
                    fonts[2] = displayData.Fonts[7];
                    fonts[3] = displayData.Fonts[8];
                    fonts[4] = displayData.Fonts[9];
                    titleWidth = "110";
                    logoSize = displayData.LogoSizeA5;
                    cellWidth = "630px";
                    break;
                // Thermal leaves titleWidth and cellWidth empty, which is harmless because only
                // the non-thermal markup reads them.
                case ValdaLor.Code.PrintTypes.Thermal:
                    fonts[0] = displayData.Fonts[10];
                    fonts[1] = displayData.Fonts[11];
                    fonts[2] = displayData.Fonts[12];
                    fonts[3] = displayData.Fonts[13];
                    fonts[4] = displayData.Fonts[14];
                    logoSize = displayData.LogoSizeFish;
                    break;
            }

            // This call must come after the switch, because BuildDisplayText receives the fonts
            // and logo size chosen there. Its result fills a centred cell in both layouts.
            string displayText = BuildDisplayText(fonts, logoSize);
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("<html>");
            stringBuilder.Append("<head>");

            if (printType == ValdaLor.Code.PrintTypes.Thermal) {
                // The thermal sheet defines class a with a table width of DisplayData.Line pixels
                // and sets an 80mm page with zero margins for both screen and print media.
                stringBuilder.Append("<style>.a{width:" + displayData.Line + "px;border-color:#666;border-collapse:collapse;}");
                stringBuilder.Append(".a tr td{border-width:1px;padding:5px;border-style:solid;}");
                stringBuilder.Append(".b{margin:0px;}.c{text-align:center;}.d{static ;}");
                stringBuilder.Append("@page{margin:0px;size:80mm auto;}</style>");
                stringBuilder.Append("<style type='text/css' media='print'>@page { margin: 0 0 0 0; size: 80mm auto; margin-top: 0mm; margin-bottom: 0mm; margin-left: 0mm; margin-right: 0mm;}</style>");
            } else {
                // Colour settings are concatenated into the CSS exactly as stored, so each must
                // already be a valid CSS colour value.
                stringBuilder.Append("<style>.h{border-color:#666;background-color:" + displayData.BackColorEven + ";border-collapse:collapse;}");
                stringBuilder.Append(".i{border-color:#666;background-color:" + displayData.BackColorOdd + ";border-collapse:collapse;}");
                stringBuilder.Append(".j{width:" + displayData.Line + "px;border-color:#666;border-collapse:collapse;}");
                stringBuilder.Append(".e{static;}");
                stringBuilder.Append(".l{padding: 0px 2px 0px 2px;}");
                stringBuilder.Append(".g{padding:0px 5px 0px 0px;text-align:left;vertical-align:middle;}");
                stringBuilder.Append(".b{margin:0px;}.c{text-align:center;}");
                stringBuilder.Append(".m{height:9mm;padding:0px 1px 0px 1px;background-color:" + displayData.BackColorHeader + ";border-bottom-width:0px;}");
                stringBuilder.Append(".n{height:9mm;padding:0px 1px 0px 1px;background-color:" + displayData.BackColorHeader + ";border-width:0px;}");
                stringBuilder.Append(".o{padding:0px 5px 0px 0px;text-align:center;vertical-align:middle;background-color:" + displayData.BackColorTitle + ";}");
                stringBuilder.Append(".p{height:9mm;padding:0px 1px 0px 1px;background-color:" + displayData.BackColorTitle + ";border-color:#666666;border-bottom-width:0px;}");
                stringBuilder.Append(".q{padding:0px 0px 0px 5px!important;}");
                stringBuilder.Append(".r{height:9mm;padding:0px 0px 0px 5px;background-color:" + displayData.BackColorHeader + ";border-width:0px;border-color:#666666;}");
                stringBuilder.Append(".s{padding:0px 0px 0px 5px;background-color:" + displayData.BackColorTitle + ";}");
                stringBuilder.Append(".t{height:9mm;padding:0px 0px 0px 5px;background-color:" + displayData.BackColorOdd + ";border-width:0px;border-color:#666666;}</style>");
            }

            stringBuilder.Append("</head>");
            stringBuilder.Append("<body>");

            if (printType == ValdaLor.Code.PrintTypes.Thermal) {
                stringBuilder.Append("<table class='a'>");
                stringBuilder.Append("<tr><td class='c'>" + displayText + "</td></tr>");
            } else {
                // A PrintDateColor of 1 selects the Gregorian label, and any other value keeps the
                // Farsi one. The label row is written in every non-thermal header, but the date
                // itself is added only when PrintDate is 2.
                string dateLabel = "Print Date Farsi";

                if (displayData.PrintDateColor == 1) {
                    dateLabel = "Print Date Gregorian";
                }

                stringBuilder.Append("<table class='j'>");
                // The title div is titleWidth millimetres wide (150 on A4, 110 on A5) inside a
                // cell of cellWidth pixels (980 or 630).
                stringBuilder.Append("<tr><td style='width:" + cellWidth + "'><div class='o' style='width:" + titleWidth + "mm'>" + ValdaLor.Code.Spec.SoftwareNameFaReport + "</div></td></tr>");
                stringBuilder.Append("<tr><td class='c'>" + displayText + "</td></tr>");
                stringBuilder.Append("<tr><td style='width:" + cellWidth + "'><div class='i' style='width:" + titleWidth + "mm'>" + dateLabel + "</div>");
                if (displayData.PrintDate == 2) {
                    DateTime printTime = DateTime.Now;
                    // Both the Persian-formatted date and the 24-hour time pass through
                    // FormatNumberText before being joined with " | ".
                    stringBuilder.Append("<div>" + PersianCalendarHelper.FormatNumberText(PersianCalendarHelper.FormatDateForDisplay(printTime)) + " | " + PersianCalendarHelper.FormatNumberText(printTime.ToString("HH:mm")));
                }

                stringBuilder.Append("</td></tr>");
            }

            // The tbody is left open so that the caller's rows land inside it. BuildReportFooter
            // writes the closing tags.
            stringBuilder.Append("<tbody>");
            return stringBuilder.ToString();
        }

        /// <summary>
        /// width is the width in millimetres for each paper type: 700 for A4, 500 for A5 and
        /// 240 for Thermal. It is written straight into the markup as "&lt;value&gt;mm" or passed
        /// to BuildSupportInfo.
        /// </summary>
        public static string BuildReportFooter(ValdaLor.Code.PrintTypes printType, System.Drawing.Font[] fonts) {
            // The fonts should be the array returned by BuildReportHeader for the same print type.
            // Only fonts[1], used for the phone text, and fonts[2], used for the address, are read
            // here.
            ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            string width = "";
            switch (printType) {
                case ValdaLor.Code.PrintTypes.A4:
                    width = "700";
                    break;
                case ValdaLor.Code.PrintTypes.A5:
                    width = "500";
                    break;
                case ValdaLor.Code.PrintTypes.Thermal:
                    width = "240";
                    break;
            }

            if (printType == ValdaLor.Code.PrintTypes.Thermal) {
                // The footer shows contact details when Tel or Address equals 3, not 2 as in the
                // Factor checks of BuildContactLine. Phone text is followed by " - " and the
                // address by "<br/>", so phone alone yields "<phone> - ".
                if (displayData.Tel == 3 || displayData.Address == 3) {
                    string contactText = "";
                    if (displayData.Tel == 3) {
                        contactText = contactText + WrapTextWithFontNoExtra(fonts[1], PersianCalendarHelper.FormatNumberText(displayData.TelText)) + " - ";
                    }

                    if (displayData.Address == 3) {
                        contactText = contactText + WrapTextWithFontNoExtra(fonts[2], displayData.AddressText) + "<br/>";
                    }

                    stringBuilder.Append("<tr><td class='c'><div class='d b'>");
                    stringBuilder.Append("<div class='k'>" + contactText + "</div>");
                    stringBuilder.Append("</div></td></tr>");
                }

                // The thermal date block appears only when PrintDate is 2. Its label is followed
                // by the width, for example "Print Date Farsi 240mm". The next row pairs the
                // current date as yy/MM/dd with today's Persian date.
                if (displayData.PrintDate == 2) {
                    string dateLabel = "Print Date Farsi";
                    if (displayData.PrintDateColor == 1) {
                        dateLabel = "Print Date Gregorian";
                    }

                    stringBuilder.Append("<tr><td class='c'><div class='d b'><div class='k'>" + dateLabel + " " + width + "mm" + "</div>");
                    stringBuilder.Append("</div></td></tr><tr><td class='c'><div class='d b'>");
                    stringBuilder.Append("<div class='k'>" + PersianCalendarHelper.FormatNumberText(DateTime.Now.ToString("yy/MM/dd")) + " | " + PersianCalendarHelper.FormatNumberText(PersianCalendarHelper.FormatDateForDisplay(DateTime.Today)));
                    stringBuilder.Append("</div></div></td></tr>");
                }

                // The last thermal row always shows the width, such as "240mm", and the software
                // name, whatever the other settings are.
                stringBuilder.Append("<tr><td class='c'><div class='d'><div class='c k'>" + width + "mm</div>");
                stringBuilder.Append("<div class='b'>");
                stringBuilder.Append("<div class='k'>" + ValdaLor.Code.Spec.SoftwareNameFaReport + "</div>");
                stringBuilder.Append("</div>");
                stringBuilder.Append("</div></td></tr>");
            } else {
                // The contact row spans 10 columns so that it stretches across the body table of
                // A4 and A5 reports.
                if (displayData.Tel == 3 || displayData.Address == 3) {
                    string contactText = "";
                    if (displayData.Tel == 3) {
                        contactText = contactText + WrapTextWithFontNoExtra(fonts[1], PersianCalendarHelper.FormatNumberText(displayData.TelText)) + " - ";
                    }

                    if (displayData.Address == 3) {
                        contactText = contactText + WrapTextWithFontNoExtra(fonts[2], displayData.AddressText) + "<br/>";
                    }

                    stringBuilder.Append("<tr><td colspan='10' class='c'><div class='d b'>");
                    stringBuilder.Append("<div>" + contactText + "</div>");
                    stringBuilder.Append("</div></td></tr>");
                }

                // BuildSupportInfo receives the width string, "700" for A4 or "500" for A5.
                // Thermal never reaches this call.
                stringBuilder.Append(BuildSupportInfo(width));
            }

            // Closes the tbody and table opened by BuildReportHeader, so this footer must come
            // after that header and after every body row.
            stringBuilder.Append("</tbody></table>");
            return stringBuilder.ToString();
        }
    }

}
