/*
 * Assembles a report document as one markup string by appending fragments to a StringBuilder in a
 * fixed order. BuildReportHeader runs first and returns, through out parameters, the font array
 * used by every later cell and a font area string that BuildSupportInfo consumes at the very end.
 * The count of headers sets the width of the title cell and the layout of the staff line, while
 * data rows take their width from the first row. Settings on the shared DisplayInfo from
 * Utils.DisplayData decide whether the signature and contact sections appear and how they are laid
 * out, and its Read method is called between those two sections. The fixed markup between the
 * values is fetched from StringLookup.ih4WVJWrA5.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using ValdaLor.Code;
using Formatting;
using StringTable;

namespace Reporting
{
    internal partial class ReceiptFormatter
    {
        /// <summary>
        /// Builds the whole document as one markup string: header, column titles, data rows,
        /// optional staff line, optional note, signature lines, contact details, support footer.
        /// headers, rows and title must not be null, and markText must not be null because it is
        /// compared with "" and has Replace called on it.
        /// </summary>
        public static string BuildDocument(string title, List<string> headers, List<string[]> rows, string[] staffLine, bool isA4, string markText)
        {
            // The signature section below reads FactorSign, FactorSignPic, SignCount and SignList
            // from this object before Read is called. Only the contact section reads it after
            // Read.
            DisplayInfo displayInfo = Utils.DisplayData;  // 显示信息管理

            // Both outputs are set by BuildReportHeader. areaFonts is indexed at 1 through 4
            // further down, so that array needs at least five entries.
            string fontArea;
            Font[] areaFonts;

            // 创建文档内容字符串
            StringBuilder body = new StringBuilder();
            // The header must be appended first because it also fills fontArea and areaFonts,
            // which every later step uses.
            body.Append(BuildReportHeader(isA4, out areaFonts, out fontArea));

            int columnCount = headers.Count;
            // The font from areaFonts[4], turned into text by FontToString, is written into the
            // opening table markup. Index 3 is used for titles and signatures, and 1 and 2 for
            // contact details.
            body.Append(StringLookup.ih4WVJWrA5(65883206 << 3 ^ 527080320) + FontToString(areaFonts[4]) + StringLookup.ih4WVJWrA5(-529548214 ^ 437134599 ^ -94280893));
            body.Append(StringLookup.ih4WVJWrA5(2037260198 ^ 2037233170));
            // The title cell spans columnCount columns so it stretches across the full table width,
            // one column per entry in headers. With three column titles the span is 3.
            body.Append(StringLookup.ih4WVJWrA5(unchecked(1161357498 - -1236355034) ^ -1897215360) + columnCount.ToString() + StringLookup.ih4WVJWrA5(766531761 ^ 766767479) + WrapTextWithFontNoExtra(areaFonts[3], PersianCalendarHelper.FormatNumberText(title)) + StringLookup.ih4WVJWrA5(253218821 ^ 253176391));
            body.Append(StringLookup.ih4WVJWrA5(-1849583701 ^ 137342489 ^ -1712405528));

            // 添加表格对应的名称，一行n列
            foreach (string item in headers)
            {
                // Column titles are appended in list order. Each one is number-formatted and then
                // wrapped in the areaFonts[3] font.
                body.Append(StringLookup.ih4WVJWrA5(unchecked(-1619027455 + -2054018017) ^ 621965252) + WrapTextWithFontNoExtra(areaFonts[3], PersianCalendarHelper.FormatNumberText(item)) + StringLookup.ih4WVJWrA5(-602194264 ^ -1539734099 ^ 2015511083));
            }
            body.Append(StringLookup.ih4WVJWrA5(1306944704 ^ 1306959538));
            body.Append(StringLookup.ih4WVJWrA5(-1094573134 ^ -1094612556));

            foreach (string[] row in rows)
            {
                body.Append(StringLookup.ih4WVJWrA5(865243529 ^ 865233875));
                // The column count comes from the first row, not the current one. Every row must
                // be at least as long as rows[0], or row[i] throws. An empty rows list never enters this
                // loop, so rows[0] is not touched then.
                for (int i = 0; i < rows[0].Length; i++)
                {
                    // Data cells are only number-formatted. Unlike header and title cells, they
                    // get no explicit font wrapping.
                    body.Append(StringLookup.ih4WVJWrA5(236233915 ^ 236215867) + PersianCalendarHelper.FormatNumberText(row[i]) + StringLookup.ih4WVJWrA5(-458151799 ^ -458108505));
                }
                body.Append(StringLookup.ih4WVJWrA5(-585286019 ^ 967122888 ^ -457647161));
            }

            // 添加发布人员和发布人员电话
            if (staffLine != null)
            {
                // staffLine[0] is the leading label. Only non-empty entries from index 1 onward
                // count toward len. Null entries are not equal to "", so they are counted too.
                int len = 0;
                for (int i = 1; i < staffLine.Length; i++)
                {
                    if (staffLine[i] != "")
                    {
                        len++;
                    }
                }
                // The label cell takes whatever columns remain after one column per counted entry,
                // so the row still adds up to columnCount. For example, staffLine {"A","x","","y"}
                // gives len 2, and with five headers the label spans 3. If len is columnCount or
                // more, the whole staff line is left out.
                if (columnCount - len > 0)
                {
                    body.Append(StringLookup.ih4WVJWrA5(-1094573134 ^ -1094526554) + (columnCount - len).ToString() + StringLookup.ih4WVJWrA5(~-815251784 ^ 815033181) + WrapTextWithFontNoExtra(areaFonts[3], PersianCalendarHelper.FormatNumberText(staffLine[0])) + StringLookup.ih4WVJWrA5(1270331091 ^ 1270304765));
                    // This loop uses the same non-empty test as the counting loop, so exactly len
                    // cells follow the label cell.
                    for (int i = 1; i < staffLine.Length; i++)
                    {
                        if (staffLine[i] != "")
                        {
                            body.Append(StringLookup.ih4WVJWrA5(unchecked(-(-1146267432)) ^ 1146162892) + WrapTextWithFontNoExtra(areaFonts[3], PersianCalendarHelper.FormatNumberText(staffLine[i])) + StringLookup.ih4WVJWrA5(-1364691428 ^ -1364685006));
                        }
                    }
                    body.Append(StringLookup.ih4WVJWrA5(-1242907459 ^ -1242937649));
                }
            }

            // An empty markText skips the note block entirely. Otherwise one fragment in the note
            // is replaced with another before number formatting.
            if (markText != "")
            {
                body.Append(StringLookup.ih4WVJWrA5(-32942616 ^ 1190002524 ^ -1192996626));
                body.Append(StringLookup.ih4WVJWrA5(-1094573134 ^ -1094612486) + PersianCalendarHelper.FormatNumberText(markText.Replace(StringLookup.ih4WVJWrA5(865243529 ^ 865220201), StringLookup.ih4WVJWrA5(1472749368 ^ 1472767564))) + StringLookup.ih4WVJWrA5(-712303697 << 4 ^ 1488012254));
                body.Append(StringLookup.ih4WVJWrA5(-848642230 >> 2 ^ -212183648));
            }

            // 文档签名
            if (displayInfo.FactorSign == 2)
            {
                // The default signature content is replaced with picture markup built from
                // Spec.CurrentDirectory. That happens only when FactorSignPic is 2 and the title
                // lacks a particular fragment.
                string signContent = StringLookup.ih4WVJWrA5(~-1456878004 ^ 1456839425);
                if (displayInfo.FactorSignPic == 2 && !title.Contains(StringLookup.ih4WVJWrA5(1306944704 ^ 1306906138)))
                {
                    signContent = StringLookup.ih4WVJWrA5(unchecked(-806576571 - 1119142501) ^ -1925943030) + Spec.CurrentDirectory + StringLookup.ih4WVJWrA5(~-1456878004 ^ 1456839387);
                }

                // Titles that contain either of two fragments use a layout where signContent
                // follows SignList[0]. All other titles put it after SignList[2], except when
                // there is one signer, where it follows SignList[0] in both layouts.
                if (title.Contains(StringLookup.ih4WVJWrA5(unchecked(1894937474 + -1562724084) ^ 332302102)) || title.Contains(StringLookup.ih4WVJWrA5(~-1686282297 ^ 1686178704)))
                {
                    // Signers are read only at even indexes 0, 2, 4 and 6, and odd entries of
                    // SignList are never read here. SignCount n therefore needs at least 2n-1
                    // entries; for example, SignCount 4 reads SignList[6]. A SignCount outside 1
                    // to 4 emits no signature lines.
                    if (displayInfo.SignCount == 1)
                        body.Append(StringLookup.ih4WVJWrA5(unchecked(2020658070 + 602214195) ^ -1672056449) + WrapTextWithFontNoExtra(areaFonts[3], displayInfo.SignList[0]) + StringLookup.ih4WVJWrA5(-1444832474 + 426446147 ^ -1018408675) + signContent + StringLookup.ih4WVJWrA5(~-815251784 ^ 815033661));
                    else if (displayInfo.SignCount == 2)
                        body.Append(StringLookup.ih4WVJWrA5(1009264865 >> 4 ^ 62990648) + WrapTextWithFontNoExtra(areaFonts[3], displayInfo.SignList[0]) + StringLookup.ih4WVJWrA5(~-1456878004 ^ 1456916679) + signContent + StringLookup.ih4WVJWrA5(-239380881 ^ -239535169) + WrapTextWithFontNoExtra(areaFonts[3], displayInfo.SignList[2]) + StringLookup.ih4WVJWrA5(796190322 ^ 796346512));
                    else if (displayInfo.SignCount == 3)
                    {
                        // Three or four signers are split over two appends: the first two signers
                        // with signContent, then the rest.
                        body.Append(StringLookup.ih4WVJWrA5(1270331091 ^ 1270095205) + WrapTextWithFontNoExtra(areaFonts[3], displayInfo.SignList[0]) + StringLookup.ih4WVJWrA5(-165192467 ^ 1620539362 ^ -1766796677) + signContent + StringLookup.ih4WVJWrA5(819035104 ^ 819123760) + WrapTextWithFontNoExtra(areaFonts[3], displayInfo.SignList[2]) + StringLookup.ih4WVJWrA5(-781092985 ^ -781002395));
                        body.Append(StringLookup.ih4WVJWrA5(1044753148 ^ 1044775242) + WrapTextWithFontNoExtra(areaFonts[3], displayInfo.SignList[4]) + StringLookup.ih4WVJWrA5(unchecked(2020658070 + 602214195) ^ -1672055325));
                    }
                    else if (displayInfo.SignCount == 4)
                    {
                        body.Append(StringLookup.ih4WVJWrA5(1520661282 ^ 1520490644) + WrapTextWithFontNoExtra(areaFonts[3], displayInfo.SignList[0]) + StringLookup.ih4WVJWrA5(unchecked(2020658070 + 602214195) ^ -1672141891) + signContent + StringLookup.ih4WVJWrA5(-1192190620 ^ -1192021836) + WrapTextWithFontNoExtra(areaFonts[3], displayInfo.SignList[2]) + StringLookup.ih4WVJWrA5(-(-1447488025) ^ 1447380219));
                        body.Append(StringLookup.ih4WVJWrA5(-740307672 ^ -740530530) + WrapTextWithFontNoExtra(areaFonts[3], displayInfo.SignList[4]) + StringLookup.ih4WVJWrA5(1979091564 ^ 1979005660) + WrapTextWithFontNoExtra(areaFonts[3], displayInfo.SignList[6]) + StringLookup.ih4WVJWrA5(1591458834 << 3 ^ -153203086));
                    }
                }
                else
                {
                    // In this layout with one signer, the picture or default content follows the
                    // only name, the same as in the other layout.
                    if (displayInfo.SignCount == 1)
                        body.Append(StringLookup.ih4WVJWrA5(-384215600 ^ -384106906) + WrapTextWithFontNoExtra(areaFonts[3], displayInfo.SignList[0]) + StringLookup.ih4WVJWrA5(-848685990 ^ -848630482) + signContent + StringLookup.ih4WVJWrA5(~-1896922904 ^ 1897075565));
                    else if (displayInfo.SignCount == 2)
                    {
                        body.Append(StringLookup.ih4WVJWrA5(97376667 ^ 97415725) + WrapTextWithFontNoExtra(areaFonts[3], displayInfo.SignList[0]) + StringLookup.ih4WVJWrA5(-1543920221 << 5 ^ 2134312144) + WrapTextWithFontNoExtra(areaFonts[3], displayInfo.SignList[2]) + StringLookup.ih4WVJWrA5(906216319 << 2 ^ -670043000) + signContent + StringLookup.ih4WVJWrA5(-1237865852 ^ -1237888826));
                    }
                    else if (displayInfo.SignCount == 3)
                    {
                        body.Append(StringLookup.ih4WVJWrA5(-384215600 ^ -384106906) + WrapTextWithFontNoExtra(areaFonts[3], displayInfo.SignList[0]) + StringLookup.ih4WVJWrA5(-1202438737 ^ -1202221793) + WrapTextWithFontNoExtra(areaFonts[3], displayInfo.SignList[2]) + StringLookup.ih4WVJWrA5(97376667 ^ 97329391) + signContent + StringLookup.ih4WVJWrA5(599820349 << 2 ^ -1895638346));
                        body.Append(StringLookup.ih4WVJWrA5(unchecked(2103122901 + 221015685) ^ -1971052052) + WrapTextWithFontNoExtra(areaFonts[3], displayInfo.SignList[4]) + StringLookup.ih4WVJWrA5(-(-1146267432) ^ 1146161154));
                    }
                    else if (displayInfo.SignCount == 4)
                    {
                        body.Append(StringLookup.ih4WVJWrA5(-1110849766 << 1 ^ 2073044354) + WrapTextWithFontNoExtra(areaFonts[3], displayInfo.SignList[0]) + StringLookup.ih4WVJWrA5(-1917074654 ^ -1917291630) + WrapTextWithFontNoExtra(areaFonts[3], displayInfo.SignList[2]) + StringLookup.ih4WVJWrA5(unchecked(-(-1447488025)) ^ 1447433069) + signContent + StringLookup.ih4WVJWrA5(1770544810 << 5 ^ 822816514));
                        body.Append(StringLookup.ih4WVJWrA5(unchecked(-1604323874 - -1765705057) ^ 161337481) + WrapTextWithFontNoExtra(areaFonts[3], displayInfo.SignList[4]) + StringLookup.ih4WVJWrA5(819035104 ^ 819120976) + WrapTextWithFontNoExtra(areaFonts[3], displayInfo.SignList[6]) + StringLookup.ih4WVJWrA5(-384215600 ^ -384107726));
                    }
                }
            }

            // This fragment is appended whether or not any signature lines were written.
            body.Append(StringLookup.ih4WVJWrA5(-165192467 ^ 1620539362 ^ -1766796925));
            displayInfo.Read();
            // The contact block is written only when at least one of Tel or Address equals 3. Any
            // other value hides that item.
            if (displayInfo.Tel == 3 || displayInfo.Address == 3)
            {
                string contactText = "";  // 联系方式
                if (displayInfo.Tel == 3)
                {
                    // The phone text is number-formatted and uses the areaFonts[1] font, and it
                    // comes before the address.
                    contactText += WrapTextWithFontNoExtra(areaFonts[1], PersianCalendarHelper.FormatNumberText(displayInfo.TelText)) + StringLookup.ih4WVJWrA5(1557865319 ^ 1557912083);
                }
                if (displayInfo.Address == 3)
                {
                    // The address uses the areaFonts[2] font and, unlike the phone text, gets no
                    // number formatting.
                    contactText += WrapTextWithFontNoExtra(areaFonts[2], displayInfo.AddressText) + StringLookup.ih4WVJWrA5(-458151799 ^ -458108419);
                }
                body.Append(StringLookup.ih4WVJWrA5(1282032501 ^ 1282062805));
                body.Append(StringLookup.ih4WVJWrA5(97376667 ^ 97413225) + contactText + StringLookup.ih4WVJWrA5(-1871467114 >> 4 ^ -116931593));
                body.Append(StringLookup.ih4WVJWrA5(602295913 ^ 602322939));
            }
            // BuildSupportInfo is given the fontArea that BuildReportHeader produced, so these two
            // calls share a font setting without this method reading it itself.
            body.Append(BuildSupportInfo(fontArea));
            // A closing fragment is appended after the support footer, so the footer stays inside
            // whatever markup this string closes.
            body.Append(StringLookup.ih4WVJWrA5(1591458834 << 3 ^ -153273198));

            return body.ToString();
        }
    }
}
