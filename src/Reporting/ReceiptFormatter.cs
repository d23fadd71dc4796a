/*
 * Converts System.Drawing.Font values into HTML font tags and CSS declaration text, parses a
 * delimited text description back into a Font, and builds the style blocks and page header markup
 * for report pages. The header and style-sheet builders all read the shared display settings from
 * Utils.DisplayData and hand a set of five fonts back through an out parameter: slots 0–4 for
 * portrait, 5–9 for landscape, and 10–14 for the row-count styles. Colors from those settings go
 * straight into CSS rules aimed at the tblRecords and rowsNumber tables. ParseFont stands alone
 * and reads no shared state.
 */
using System;
using System.Text;
using Formatting;

namespace Reporting
{
    internal partial class ReceiptFormatter
    {
        /// <summary>
        /// For an Arial 9.75 bold font with class "x" and text "Total", the result is &lt;font
        /// face="Arial" size="9.75" class="x"&gt;&lt;b&gt;Total&lt;/b&gt;&lt;/font&gt;. The font
        /// name, class and text are concatenated into the markup unchanged.
        /// </summary>
        public static string WrapTextWithFont(System.Drawing.Font font, string text, string cssClass)
        {
            // Size is written as the font's point value with a dot for decimals, not as an HTML
            // 1–7 size. Bold goes outside italic, so the closing tags below come in
            // reverse order to keep the nesting valid.
            string html = "<font face=\"" + font.FontFamily.Name;
            html += "\" size=\"" + font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\"";
            html += " class=\"" + cssClass + "\">";
            if (font.Bold)
            {
                html += "<b>";
            }
            if (font.Italic)
            {
                html += "<i>";
            }
            html += text;
            if (font.Italic)
            {
                html += "</i>";
            }
            if (font.Bold)
            {
                html += "</b>";
            }
            html += "</font>";
            return html;
        }

        /// <summary>
        /// Builds the same nested tags as WrapTextWithFont but leaves out the class attribute, so
        /// the opening tag ends right after the size value.
        /// </summary>
        public static string WrapTextWithFontNoExtra(System.Drawing.Font font, string text)
        {
            string html = "<font face=\"" + font.FontFamily.Name;
            html += "\" size=\"" + font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\">";
            if (font.Bold)
            {
                html += "<b>";
            }
            if (font.Italic)
            {
                html += "<i>";
            }
            html += text;
            if (font.Italic)
            {
                html += "</i>";
            }
            if (font.Bold)
            {
                html += "</b>";
            }
            html += "</font>";
            return html;
        }

        /// <summary>
        /// Builds CSS declarations rather than tags. A Tahoma 8.25 bold italic font gives
        /// font-family:'Tahoma';font-size:8.25pt;font-weight:bold;font-style:italic; followed by a
        /// double-quote character, which is part of the returned text. The size uses the invariant
        /// culture, so the decimal point stays a dot under any current culture.
        /// </summary>
        public static string FontToString(System.Drawing.Font font)
        {
            string style = "font-family:'" + font.FontFamily.Name + "';font-size:" + font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture) + "pt;";
            if (font.Bold)
            {
                style += "font-weight:bold;";
            }
            if (font.Italic)
            {
                style += "font-style:italic;";
            }
            style += "\"";
            return style;
        }

        /// <summary>
        /// Adds height and line-height of the same pixel value to the FontToString declarations.
        /// With height 20 this gives height:20px;line-height:20px;, which in CSS centers a single
        /// line of text vertically inside a box of that height.
        /// </summary>
        public static string FontToSizedString(System.Drawing.Font font, int height)
        {
            string style = "font-family:'" + font.FontFamily.Name + "';font-size:" + font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture) + "pt;";
            style += "height:" + height.ToString() + "px;line-height:" + height.ToString() + "px;";
            if (font.Bold)
            {
                style += "font-weight:bold;";
            }
            if (font.Italic)
            {
                style += "font-style:italic;";
            }
            style += "\"";
            return style;
        }

        /// <summary>
        /// Reads text of the form name, separator, size, then an optional "style=" list, and
        /// returns a Font in points. Null, empty or all-whitespace input returns null. Text with no
        /// separator after its first character is taken whole as the name, with size 8.25 and
        /// Regular style. Bad size text or an unknown style name throws.
        /// </summary>
        public static System.Drawing.Font ParseFont(string text)
        {
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.InvariantCulture;
            if (text == null)
            {
                return null;
            }
            string trimmed = text.Trim();
            if (trimmed.Length == 0)
            {
                return null;
            }
            // Candidates are tried in this order: the Arabic semicolon, the semicolon, the
            // invariant culture's list separator (set into slot 2 below), and the comma.
            char[] separators = new char[] { '؛', ';', '\0', ',' };
            separators[2] = culture.TextInfo.ListSeparator[0];
            char separator = separators[0];
            string fontName = trimmed;
            string styleText = null;
            float fontSize = 8.25f;
            System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular;
            System.Drawing.GraphicsUnit unit = System.Drawing.GraphicsUnit.Point;
            int separatorIndex = -1;
            // The first candidate found beyond position 0 wins. A separator at position 0 does not
            // count, so the search moves on to the next candidate.
            foreach (char candidate in separators)
            {
                separatorIndex = trimmed.IndexOf(candidate);
                separator = candidate;
                if (separatorIndex > 0)
                {
                    break;
                }
            }
            if (separatorIndex > 0)
            {
                fontName = trimmed.Substring(0, separatorIndex);
                // When the separator is the last character, such as "Tahoma;", only the name is
                // used and size and style keep their defaults.
                if (separatorIndex < trimmed.Length - 1)
                {
                    int styleIndex = trimmed.IndexOf("style=");
                    string sizeText;
                    if (styleIndex != -1)
                    {
                        styleText = trimmed.Substring(styleIndex, trimmed.Length - styleIndex);
                        if (!styleText.StartsWith("style="))
                        {
                            throw new Exception();
                        }
                        // The size text lies between the separator and "style=". For "Tahoma; 9pt;
                        // style=Bold, Italic", the separator ';' is at 6 and "style=" at 13, so
                        // this takes the six characters " 9pt; ".
                        sizeText = trimmed.Substring(separatorIndex + 1, styleIndex - separatorIndex - 1);
                    }
                    else
                    {
                        sizeText = trimmed.Substring(separatorIndex + 1, trimmed.Length - separatorIndex - 1);
                    }
                    string sizeNumber = null;
                    string sizeUnit = null;
                    sizeText = sizeText.Trim();
                    int sizeLength = sizeText.Length;
                    string[] sizeParts;
                    if (sizeLength > 0)
                    {
                        int position = 0;
                        // Skips digits, signs, dots, commas and spaces up to the first letter. For
                        // "9pt;" the scan stops at 'p' (position 1), giving number "9" and unit
                        // text "pt" once the separator is trimmed off.
                        while (position < sizeLength && !char.IsLetter(sizeText[position]))
                        {
                            position++;
                        }
                        char[] trimChars = new char[] { separator, ' ' };
                        if (position > 0)
                        {
                            sizeNumber = sizeText.Substring(0, position).Trim(trimChars);
                        }
                        if (position < sizeLength)
                        {
                            sizeUnit = sizeText.Substring(position).TrimEnd(trimChars);
                        }
                    }
                    if (sizeNumber != null)
                    {
                        // A comma decimal such as "9,75" becomes "9.75", so the invariant-culture
                        // converter below reads it as 9.75.
                        sizeNumber = sizeNumber.Replace(",", ".");
                    }
                    sizeParts = new string[] { sizeNumber, sizeUnit };
                    if (sizeParts[0] != null)
                    {
                        try
                        {
                            // A conversion failure of any kind is replaced by a plain Exception,
                            // so callers do not see the converter's own exception type.
                            fontSize = (float)System.ComponentModel.TypeDescriptor.GetConverter(typeof(float)).ConvertFromString(null, culture, sizeParts[0]);
                        }
                        catch
                        {
                            throw new Exception();
                        }
                    }
                    if (styleText != null)
                    {
                        int equalsIndex = styleText.IndexOf("=");
                        // The text after "style=" is taken. In the example above it is "Bold,
                        // Italic", which is then split only on the separator that was found
                        // earlier.
                        string styleNames = styleText.Substring(equalsIndex + 1, styleText.Length - "style=".Length);
                        char[] styleSeparators = new char[] { separator };
                        foreach (string styleName in styleNames.Split(styleSeparators))
                        {
                            string name = styleName.Trim();
                            try
                            {
                                // Enum.Parse ignores case and accepts a comma-separated list of
                                // flag names. With ';' as the separator, "Bold, Italic" stays one
                                // piece and still parses to Bold|Italic. Each parsed piece is ORed
                                // into the running style.
                                fontStyle |= (System.Drawing.FontStyle)Enum.Parse(typeof(System.Drawing.FontStyle), name, true);
                            }
                            catch (Exception ex)
                            {
                                // An InvalidEnumArgumentException is rethrown unchanged. Any other
                                // parse failure, such as an unknown name like "Heavy", becomes a
                                // plain Exception.
                                if (!(ex is System.ComponentModel.InvalidEnumArgumentException))
                                {
                                    throw new Exception();
                                }
                                throw;
                            }
                            System.Drawing.FontStyle allStyles = System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Strikeout | System.Drawing.FontStyle.Underline;
                            // Enum.Parse also accepts numeric text, so a piece such as "32" sets a
                            // bit outside the five named flags. Because Regular is 0, ORing with
                            // the full mask then gives a different value, and the method throws
                            // InvalidEnumArgumentException.
                            if ((fontStyle | allStyles) != allStyles)
                            {
                                throw new System.ComponentModel.InvalidEnumArgumentException("style", (int)fontStyle, typeof(System.Drawing.FontStyle));
                            }
                        }
                    }
                }
            }
            return new System.Drawing.Font(fontName, fontSize, fontStyle, unit);
        }

        private static string GetLineBreakMarkup()
        {
            return "<br>";
        }

        /// <summary>
        /// Returns a style block followed by the page header markup. The chosen fonts go out
        /// through fonts, and a min-width rule goes out through pageStyle. The portrait/landscape
        /// choice covers fonts, title, logo size and padding together.
        /// </summary>
        public static string BuildPageHeader(bool portrait, out System.Drawing.Font[] fonts, out string pageStyle)
        {
            ValdaLor.Code.DisplayInfo display = ValdaLor.Code.Utils.DisplayData;
            // Portrait uses display fonts 0–4. The landscape branch below swaps in fonts 5–9, the
            // same split BuildColorStyleSheet uses.
            fonts = new System.Drawing.Font[5];
            fonts[0] = display.Fonts[0];
            fonts[1] = display.Fonts[1];
            fonts[2] = display.Fonts[2];
            fonts[3] = display.Fonts[3];
            fonts[4] = display.Fonts[4];
            string title = "Page Layout";
            pageStyle = "min-width:100%";
            string logoSize = display.LogoSizeA4;
            string padding = "margin:0;padding:10px";
            if (!portrait)
            {
                fonts[0] = display.Fonts[5];
                fonts[1] = display.Fonts[6];
                fonts[2] = display.Fonts[7];
                fonts[3] = display.Fonts[8];
                fonts[4] = display.Fonts[9];
                title = "Page Layout Landscape";
                pageStyle = "min-width:100%";
                logoSize = display.LogoSizeA5;
                // In CSS shorthand order this is top 7.5mm, right 2.5mm, bottom 5.5mm and left
                // 27mm.
                padding = "margin:0;padding:7.5mm 2.5mm 5.5mm 27mm";
            }
            string logo = BuildDisplayText(fonts, logoSize);
            StringBuilder html = new StringBuilder();
            // Body rows of tblRecords alternate between the even and odd colors, and cell borders
            // use the configured line color. Header rows, title cells and the footer take the
            // header and title colors.
            html.Append("<style type=\"text/css\">");
            html.Append("#tblRecords tbody tr:nth-child(even){");
            html.Append(" background-color:" + display.BackColorEven + "; }");
            html.Append("#tblRecords tbody tr:nth-child(odd){ background-color:" + display.BackColorOdd + "; }");
            html.Append("#tblRecords th,#tblRecords td{ border:1px solid " + display.Line + "; }");
            html.Append("#tblRecords{ border-collapse:collapse; }");
            html.Append("#tblRecords thead th{ font-weight:bold; }");
            html.Append("div.header{ width:100%; }");
            html.Append("div.header-logo{ float:left; }");
            html.Append("div.header,div.header-title,div.header-info{ background-color:" + display.BackColorHeader + "; }");
            html.Append("#tblRecords thead{ background-color:" + display.BackColorHeader + "; }");
            html.Append("#tblRecords tbody th{ background-color:" + display.BackColorTitle + "; }");
            html.Append("#tblRecords tfoot{ background-color:" + display.BackColorTitle + "; }");
            html.Append("div.print-date{ float:right; }");
            html.Append("#tblRecords tbody tr:first-child th{ background-color:" + display.BackColorHeader + "; }");
            html.Append("#tblRecords tfoot th{ background-color:" + display.BackColorTitle + "; }");
            // th cells in odd body rows get the odd-row color over the tbody th title color,
            // because this selector is more specific.
            html.Append("#tblRecords tbody tr:nth-child(odd) th{ background-color:" + display.BackColorOdd + "; }");
            html.Append("</style>");
            string dateTag = "div";
            // With PrintDateColor equal to 1 the date wrapper is an inline span. Any other value
            // keeps it a div.
            if (display.PrintDateColor == 1)
            {
                dateTag = "span";
            }
            html.Append("<div class=\"page\">");
            html.Append(GetLineBreakMarkup());
            html.Append("<div class=\"header\">");
            html.Append("<div class=\"header-logo\">");
            // The info block shows the chosen title followed by the report software name constant
            // from Spec.
            html.Append("<div class=\"header-info\" style=\"" + padding + "\">" + title + " " + ValdaLor.Code.Spec.SoftwareNameFaReport + "</div>");
            html.Append("<div class=\"header-logo-img\">" + logo + "</div>");
            // The title div is closed here and the date wrapper is opened. Both are closed at the
            // append that follows the date block.
            html.Append("<div class=\"header-title\" style=\"" + padding + "\">" + title + "</div><" + dateTag + " class=\"print-date\">");
            // The date and time are added only when PrintDate is 2. The date in the local calendar
            // and the time in 24-hour form come from one reading of the clock, and both are
            // passed through FormatNumberText.
            if (display.PrintDate == 2)
            {
                DateTime printTime = DateTime.Now;
                html.Append(" " + PersianCalendarHelper.FormatNumberText(PersianCalendarHelper.FormatDateForDisplay(printTime)) + " " + PersianCalendarHelper.FormatNumberText(printTime.ToString("HH:mm")));
            }
            html.Append("</" + dateTag + "></div>");
            // Clears the floats set on header-logo and print-date, so content that comes after
            // this starts below the header.
            html.Append("<div style=\"clear:both\"></div>");
            return html.ToString();
        }

        /// <summary>
        /// Returns only the style sheet. The fonts and the class name follow the same portrait and
        /// landscape choice as BuildPageHeader. The landscape class value holds two class names.
        /// </summary>
        public static string BuildColorStyleSheet(bool portrait, out System.Drawing.Font[] fonts, out string cssClass)
        {
            // Fills fonts and class the same way as BuildPageHeader, but reads no logo, title or
            // print-date settings.
            ValdaLor.Code.DisplayInfo display = ValdaLor.Code.Utils.DisplayData;
            fonts = new System.Drawing.Font[5];
            fonts[0] = display.Fonts[0];
            fonts[1] = display.Fonts[1];
            fonts[2] = display.Fonts[2];
            fonts[3] = display.Fonts[3];
            fonts[4] = display.Fonts[4];
            cssClass = "Preview";
            if (!portrait)
            {
                fonts[0] = display.Fonts[5];
                fonts[1] = display.Fonts[6];
                fonts[2] = display.Fonts[7];
                fonts[3] = display.Fonts[8];
                fonts[4] = display.Fonts[9];
                cssClass = "Preview Landscape ";
            }
            StringBuilder css = new StringBuilder();
            css.Append("<style type=\"text/css\">");
            css.Append("#tblRecords tbody tr:nth-child(even){");
            css.Append(" background-color:" + display.BackColorEven + "; }");
            css.Append("#tblRecords tbody tr:nth-child(odd){ background-color:" + display.BackColorOdd + "; }");
            css.Append("#tblRecords th,#tblRecords td{ border:1px solid " + display.Line + "; }");
            css.Append("#tblRecords{ border-collapse:collapse; }");
            css.Append("#tblRecords thead th{ font-weight:bold; }");
            css.Append("div.header{ width:100%; }");
            css.Append("div.header-logo{ float:left; }");
            css.Append("div.header,div.header-title,div.header-info{ background-color:" + display.BackColorHeader + "; }");
            css.Append("#tblRecords thead{ background-color:" + display.BackColorHeader + "; }");
            css.Append("#tblRecords tbody th{ background-color:" + display.BackColorTitle + "; }");
            css.Append("#tblRecords tfoot{ background-color:" + display.BackColorTitle + "; }");
            css.Append("div.print-date{ float:right; }");
            css.Append("#tblRecords tbody tr:first-child th{ background-color:" + display.BackColorHeader + "; }");
            css.Append("#tblRecords tfoot th{ background-color:" + display.BackColorTitle + "; }");
            css.Append("#tblRecords tbody tr:nth-child(odd) th{ background-color:" + display.BackColorOdd + "; }");
            // The only rule not in BuildPageHeader's sheet. It removes the default body margin.
            css.Append("body{ margin:0; }");
            css.Append("</style>");
            return css.ToString();
        }

        /// <summary>
        /// Has no portrait or landscape choice. It always returns display fonts 10–14 and the class
        /// "RowsCount".
        /// </summary>
        public static string BuildAlternateFontStyles(out System.Drawing.Font[] fonts, out string cssClass)
        {
            ValdaLor.Code.DisplayInfo display = ValdaLor.Code.Utils.DisplayData;
            fonts = new System.Drawing.Font[5];
            fonts[0] = display.Fonts[10];
            fonts[1] = display.Fonts[11];
            fonts[2] = display.Fonts[12];
            fonts[3] = display.Fonts[13];
            fonts[4] = display.Fonts[14];
            cssClass = "RowsCount";
            StringBuilder css = new StringBuilder();
            css.Append("<style type=\"text/css\">");
            css.Append("div.header,div.header-title,div.header-info{");
            // The header backgrounds here use the line color, not BackColorHeader as in the other
            // two style sheets.
            css.Append(" background-color:" + display.Line + "; }");
            // Makes rowsNumber header text bold and centers the text in its header cells, body th
            // cells and td cells.
            css.Append("#rowsNumber thead{");
            css.Append(" font-weight:bold; }");
            css.Append("#rowsNumber thead th{");
            css.Append(" text-align:center; }");
            css.Append("#rowsNumber tbody th{");
            css.Append(" text-align:center; }");
            css.Append("#rowsNumber td{ text-align:center; }");
            css.Append("</style>");
            return css.ToString();
        }
    }
}
