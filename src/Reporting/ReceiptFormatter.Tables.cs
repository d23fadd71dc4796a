/*
 * Builds report and receipt text by joining fixed fragments from StringLookup.ih4WVJWrA5 with
 * values from Code.Utils.DisplayData and from the caller. FormatTable and FormatTableWithExtras
 * produce a whole document in a fixed order: the output of BuildReportHeader, a title row, column
 * headers, an optional sub-header row, the data rows, an optional footer row, optional contact
 * lines, and finally the output of BuildSupportInfo. BuildReportHeader also fills the font array
 * and the support key that later steps need, so it must run first. Two private builders turn the
 * display settings into header text. BuildDisplayText writes name, logo, phone and address, while
 * BuildCompactDisplayText writes only name and logo. The font array is indexed by role: 0 for the
 * name, 1 for the phone, 2 for the address, 3 for table text and 4 for the font written before the
 * table.
 */
using ValdaLor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Formatting;
using StringTable;
using Code = ValdaLor.Code;

namespace Reporting
{
    partial class ReceiptFormatter    
    {
        private static string BuildDisplayText(Font[] fonts, string logoValue)
        {
            // DisplayData is read once, and its Name, Logo, Tel and Address fields act as
            // switches. In this builder the value 2 means that the item is included.
            Code.DisplayInfo dataInfo = Code.Utils.DisplayData;
            string str = "";
            // Name == 2 is the only path on which Logo picks a layout. For any other Name value
            // the name is never written, and only the logo, phone and address parts below can
            // appear.
            if (dataInfo.Name == 2)
            {
                // Logo chooses the layout. 1 writes the name with no logo, 2 writes the logo
                // before the name, 3 writes the name before the logo, and 4 and 5 use nested
                // wrapping fragments. Any other value leaves the switch and returns an empty
                // string, so phone and address are dropped as well.
                switch (dataInfo.Logo)
                {
                    case 1:
                        // Name and phone text pass through PersianCalendarHelper.FormatNumberText
                        // before font wrapping, while address text is wrapped unchanged. The same
                        // split holds in every branch of both builders.
                        str = str + 
                            WrapTextWithFontNoExtra(fonts[0], PersianCalendarHelper.FormatNumberText(dataInfo.NameText)) + 
                            StringLookup.ih4WVJWrA5(1472749368 ^ 1472767564);
                        // Tel and Address are tested independently, so the phone line, the address
                        // line, both or neither can follow the name.
                        if (dataInfo.Tel == 2)
                        {
                            str = str + 
                                WrapTextWithFontNoExtra(fonts[1], PersianCalendarHelper.FormatNumberText(dataInfo.TelText)) + 
                                StringLookup.ih4WVJWrA5(~-815251784 ^ 815216691);
                        }
                        if (dataInfo.Address == 2)
                        {
                            str = str + 
                                WrapTextWithFontNoExtra(fonts[2], dataInfo.AddressText) + 
                                StringLookup.ih4WVJWrA5(~-1896922904 ^ 1896892003);
                        }
                        return str;

                    case 2:
                        // The logo piece puts logoValue and Code.Spec.CurrentDirectory between
                        // three fragments. The same pattern repeats in every branch that writes a
                        // logo.
                        str = str + 
                            StringLookup.ih4WVJWrA5(262611214 ^ 262658708) + 
                            logoValue + 
                            StringLookup.ih4WVJWrA5(-1583187833 << 5 ^ 877652822) + 
                            Code.Spec.CurrentDirectory + 
                            StringLookup.ih4WVJWrA5(unchecked(2020658070 + 602214195) ^ -1672142587);
                        str = str + 
                            WrapTextWithFontNoExtra(fonts[0], PersianCalendarHelper.FormatNumberText(dataInfo.NameText)) + 
                                StringLookup.ih4WVJWrA5(-165192467 ^ 1620539362 ^ -1766796677);
                        if (dataInfo.Tel == 2)
                        {
                            str = str + 
                                WrapTextWithFontNoExtra(fonts[1], PersianCalendarHelper.FormatNumberText(dataInfo.TelText)) + 
                                StringLookup.ih4WVJWrA5(~-1686282297 ^ 1686264140);
                        }
                        if (dataInfo.Address == 2)
                        {
                            str = str + 
                                WrapTextWithFontNoExtra(fonts[2], dataInfo.AddressText) + 
                                StringLookup.ih4WVJWrA5(1770544810 << 5 ^ 822815796);
                        }
                        return str;

                    case 3:
                        // Case 3 writes the same pieces as case 2, but the name comes before the
                        // logo.
                        str = str + WrapTextWithFontNoExtra(fonts[0], PersianCalendarHelper.FormatNumberText(dataInfo.NameText)) + 
                            StringLookup.ih4WVJWrA5(-1950072872 ^ -1950038356);
                        str = str + 
                            StringLookup.ih4WVJWrA5(-1374774464 >> 1 ^ -687360454) + 
                            logoValue + 
                            StringLookup.ih4WVJWrA5(796190322 ^ 796138948) + 
                            Code.Spec.CurrentDirectory + 
                            StringLookup.ih4WVJWrA5(-514153156 ^ -514171152);
                        if (dataInfo.Tel == 2)
                        {
                            str = str + 
                                WrapTextWithFontNoExtra(fonts[1], PersianCalendarHelper.FormatNumberText(dataInfo.TelText)) + 
                                StringLookup.ih4WVJWrA5(1472749368 ^ 1472767564);
                        }
                        if (dataInfo.Address == 2)
                        {
                            str = str + 
                                WrapTextWithFontNoExtra(fonts[2], dataInfo.AddressText) + 
                                StringLookup.ih4WVJWrA5(1306944704 ^ 1306959284);
                        }
                        return str;

                    case 4:
                        // Case 4 opens with one fragment and then wraps the name and the logo each
                        // in their own fragments, with the name first.
                        str = str + StringLookup.ih4WVJWrA5(-1627071229 ^ -1627117835);
                        str = str + 
                            StringLookup.ih4WVJWrA5(-1755215059 << 2 ^ 1569116314) + 
                            WrapTextWithFontNoExtra(fonts[0], PersianCalendarHelper.FormatNumberText(dataInfo.NameText)) + 
                            StringLookup.ih4WVJWrA5(1146267432 ^ 1146248710);
                        str = str + 
                            StringLookup.ih4WVJWrA5(unchecked(-1619027455 + -2054018017) ^ 621886176) + 
                            logoValue + 
                            StringLookup.ih4WVJWrA5(53007427 << 1 ^ 105993008) + 
                            Code.Spec.CurrentDirectory + 
                            StringLookup.ih4WVJWrA5(599820349 << 2 ^ -1895637608);
                        str = str + StringLookup.ih4WVJWrA5(-1871467114 >> 4 ^ -116932437);
                        // The contact block and its enclosing fragments are added only when at
                        // least one of Tel or Address is 2, so an empty block is never opened.
                        if (dataInfo.Tel == 2 || dataInfo.Address == 2)
                        {
                            str = str + StringLookup.ih4WVJWrA5(-1192190620 ^ -1192206096);
                            if (dataInfo.Tel == 2)
                            {
                                str = str + WrapTextWithFontNoExtra(fonts[1], PersianCalendarHelper.FormatNumberText(dataInfo.TelText));
                            }
                            // The separator goes only between two present items. For example, Tel
                            // 2 with Address 1 gives the phone alone and no separator.
                            if (dataInfo.Tel == 2 && dataInfo.Address == 2)
                            {
                                str = str + StringLookup.ih4WVJWrA5(865243529 ^ 865233149);
                            }
                            if (dataInfo.Address == 2)
                            {
                                str = str + WrapTextWithFontNoExtra(fonts[2], dataInfo.AddressText);
                            }
                            str = str + StringLookup.ih4WVJWrA5(unchecked(-1913044154 + -1042911364) ^ 1338984576);
                        }
                        // This closing fragment is appended in every case-4 result, whether or not
                        // the contact block was written.
                        str = str + StringLookup.ih4WVJWrA5(~-1146267433 ^ 1146248612);
                        return str;

                    case 5:
                        // Case 5 matches case 4 except that the logo piece comes before the name.
                        str = str + StringLookup.ih4WVJWrA5(-667575656 ^ -667590290);
                        // string.Concat over the array gives the same result as the + chains used
                        // in the other branches.
                        str = string.Concat(new string[] 
                            { 
                                str, 
                                StringLookup.ih4WVJWrA5(unchecked(-(1818679957)) ^ -1818633439), 
                                logoValue, 
                                StringLookup.ih4WVJWrA5(1591458834 << 3 ^ -153281754), 
                                Code.Spec.CurrentDirectory, 
                                StringLookup.ih4WVJWrA5(unchecked(1161357498 - -1236355034) ^ -1897214472) 
                            });
                        str = str + StringLookup.ih4WVJWrA5(114088075 ^ 114042495) + 
                            WrapTextWithFontNoExtra(fonts[0], PersianCalendarHelper.FormatNumberText(dataInfo.NameText)) + 
                            StringLookup.ih4WVJWrA5(-1110849766 << 1 ^ 2073261850);
                        str = str + StringLookup.ih4WVJWrA5(1372881527 ^ 1372878853);
                        if (dataInfo.Tel == 2 || dataInfo.Address == 2)
                        {
                            str = str + StringLookup.ih4WVJWrA5(-514153156 ^ -514172760);
                            if (dataInfo.Tel == 2)
                            {
                                str = str + WrapTextWithFontNoExtra(fonts[1], PersianCalendarHelper.FormatNumberText(dataInfo.TelText));
                            }
                            if (dataInfo.Tel == 2 && dataInfo.Address == 2)
                            {
                                str = str + StringLookup.ih4WVJWrA5(unchecked(2020658070 + 602214195) ^ -1672141891);
                            }
                            if (dataInfo.Address == 2)
                            {
                                str = str + WrapTextWithFontNoExtra(fonts[2], dataInfo.AddressText);
                            }
                            str = str + StringLookup.ih4WVJWrA5(unchecked(-1185106369 + 1500920624) ^ 315755309);
                        }
                        return (str + StringLookup.ih4WVJWrA5(-313875277 << 6 ^ 1386862156));
                }
                // This line is reached only when Logo is outside 1 to 5, and it returns the
                // still-empty string.
                return str;
            }
            else if (dataInfo.Logo != 1)
            {
                // When Name is not 2, the logo is written for every Logo value except 1, including
                // 0 and values above 5.
                str = str + 
                    StringLookup.ih4WVJWrA5(-384215600 ^ -384192950) + 
                    logoValue + 
                    StringLookup.ih4WVJWrA5(-1824894930 ^ -1824871528) + 
                    Code.Spec.CurrentDirectory + 
                    StringLookup.ih4WVJWrA5(-1364691428 ^ -1364685360);
            }
            // Phone and address follow whether or not the logo was written. With Name not 2, Logo
            // 1, and Tel and Address both not 2, the result is an empty string.
            if (dataInfo.Tel == 2)
            {
                str = str + 
                    WrapTextWithFontNoExtra(fonts[1], PersianCalendarHelper.FormatNumberText(dataInfo.TelText)) + 
                    StringLookup.ih4WVJWrA5(-1237865852 ^ -1237888016);
            }
            if (dataInfo.Address == 2)
            {
                str = str + 
                    WrapTextWithFontNoExtra(fonts[2], dataInfo.AddressText) + 
                    StringLookup.ih4WVJWrA5(-1031883586 ^ -1031909942);
            }
            return str;
        }

        /// <summary>
        /// Mirrors the name and logo layouts of BuildDisplayText but never reads Tel or Address, so
        /// no contact lines appear.
        /// </summary>
        private static string BuildCompactDisplayText(Font[] fonts, string logoValue)
        {
            Code.DisplayInfo dataInfo = Code.Utils.DisplayData;
            string str = "";
            if (dataInfo.Name == 2)
            {
                switch (dataInfo.Logo)
                {
                    case 1:
                        // Case 1 returns the wrapped name plus one trailing fragment.
                        return (str + 
                            WrapTextWithFontNoExtra(fonts[0], PersianCalendarHelper.FormatNumberText(dataInfo.NameText)) + 
                            StringLookup.ih4WVJWrA5(-848642230 >> 2 ^ -212183386));

                    case 2:
                        str = str + 
                            StringLookup.ih4WVJWrA5(-313875277 << 6 ^ 1386862426) + 
                            logoValue + 
                            StringLookup.ih4WVJWrA5(1306944704 ^ 1306959734) + 
                            Code.Spec.CurrentDirectory + 
                            StringLookup.ih4WVJWrA5(-1229916517 ^ -1229976233);
                        // Unlike case 1, case 2 ends straight after the name, with no trailing
                        // fragment.
                        return (str + WrapTextWithFontNoExtra(fonts[0], PersianCalendarHelper.FormatNumberText(dataInfo.NameText)));

                    case 3:
                        str = str + 
                            WrapTextWithFontNoExtra(fonts[0], PersianCalendarHelper.FormatNumberText(dataInfo.NameText)) + 
                            StringLookup.ih4WVJWrA5(unchecked(-1818679957) ^ -1818633185);
                        str = str + 
                             StringLookup.ih4WVJWrA5(-740307672 ^ -740346190) + 
                             logoValue + 
                             StringLookup.ih4WVJWrA5(1634455419 ^ 1634415821) + 
                             Code.Spec.CurrentDirectory + 
                             StringLookup.ih4WVJWrA5(unchecked(152259348 - 1674586929) ^ -1522485643);
                        return str;

                    case 4:
                        str = str + StringLookup.ih4WVJWrA5(unchecked(-1749942832 - -220428709) ^ -1529508733);
                        str = str + 
                            StringLookup.ih4WVJWrA5(unchecked(-806576571 - 1119142501) ^ -1925765170) + 
                            WrapTextWithFontNoExtra(fonts[0], PersianCalendarHelper.FormatNumberText(dataInfo.NameText)) + 
                            StringLookup.ih4WVJWrA5(1224895427 >> 1 ^ 612486351);
                        str = str + 
                            StringLookup.ih4WVJWrA5(1282032501 ^ 1282064309) + 
                            logoValue + 
                            StringLookup.ih4WVJWrA5(unchecked(-1619027455 + -2054018017) ^ 621886870) + 
                            Code.Spec.CurrentDirectory + 
                            StringLookup.ih4WVJWrA5(901877744 << 2 ^ -687422804);
                        str = str + StringLookup.ih4WVJWrA5(476627139 ^ 476592465);
                        return str;

                    case 5:
                        str = str + StringLookup.ih4WVJWrA5(unchecked(-1185106369 + 1500920624) ^ 315755161);
                        str = str + 
                            StringLookup.ih4WVJWrA5(-962328289 ^ -962267307) + 
                            logoValue + 
                            StringLookup.ih4WVJWrA5(-1237865852 ^ -1237888718) + 
                            Code.Spec.CurrentDirectory + 
                            StringLookup.ih4WVJWrA5(~-1686282297 ^ 1686265172);
                        str = str + 
                            StringLookup.ih4WVJWrA5(unchecked(-1185106369 + 1500920624) ^ 315756443) + 
                            WrapTextWithFontNoExtra(fonts[0], PersianCalendarHelper.FormatNumberText(dataInfo.NameText)) + 
                            StringLookup.ih4WVJWrA5(-781092985 ^ -781087063);
                        return (str + StringLookup.ih4WVJWrA5(-165192467 ^ 1620539362 ^ -1766796643));
                }
                // This line is reached only for Logo values outside 1 to 5, and it returns an
                // empty string.
                return str;
            }
            // This follows the same rule as the full builder: with Name not 2, any Logo except 1
            // adds the logo piece, and otherwise the result is empty.
            if (dataInfo.Logo != 1)
            {
                str = str + 
                    StringLookup.ih4WVJWrA5(256359101 ^ -1540551200 ^ -1419096889) + 
                    logoValue + 
                    StringLookup.ih4WVJWrA5(unchecked(-1172604777 - 1397305812) ^ 1725087093) + 
                    Code.Spec.CurrentDirectory + 
                    StringLookup.ih4WVJWrA5(-1096402292 << 1 ^ 2102169300);
            }
            return str;
        }

        /// <summary>
        /// Passes null for subHeader, so the sub-header row is skipped.
        /// </summary>
        public static string FormatTable(string title, List<string> headers, List<string[]> rows, string[] footer, bool isA4)
        {
            return FormatTableWithExtras(title, headers, rows, footer, isA4, null);
        }

        public static string FormatTableWithExtras(string title, List<string> headers, List<string[]> rows, string[] footer, bool isA4, string[] subHeader)
        {
            // dataInfo is taken here but read only after the table body, following the call to
            // Read.
            Code.DisplayInfo dataInfo = Code.Utils.DisplayData;
            StringBuilder builder = new StringBuilder();
            string supportKey;
            Font[] fonts;
            // BuildReportHeader supplies fonts and supportKey through out parameters. fonts must
            // hold at least five entries, because fonts[3] and fonts[4] are used below.
            builder.Append(BuildReportHeader(isA4, out fonts, out supportKey));
            // The number of headers is the column count. It drives the numbers written in the
            // title, sub-header and footer rows.
            int count = headers.Count;
            builder.Append(
                StringLookup.ih4WVJWrA5(unchecked(-(1238957526)) ^ -1238893670) 
                + FontToString(fonts[4]) 
                + StringLookup.ih4WVJWrA5(-1583187833 << 5 ^ 877652718));
            builder.Append(
                StringLookup.ih4WVJWrA5(-32942616 ^ 1190002524 ^ -1192819968));
            // The column count is written as a number between fragments in the title row. For
            // example, six headers give "6". The title text goes through FormatNumberText and then
            // fonts[3].
            builder.Append(
                StringLookup.ih4WVJWrA5(-848642230 >> 2 ^ -212183610) 
                + count.ToString() 
                + StringLookup.ih4WVJWrA5(-1374774464 >> 1 ^ -687545242) 
                + WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberText(title)) 
                + StringLookup.ih4WVJWrA5(-667575656 ^ -667590438));
            builder.Append(
                StringLookup.ih4WVJWrA5(unchecked(-1913044154 + -1042911364) ^ 1338984600));
            // Each header becomes one cell, in list order, formatted the same way as the title.
            foreach (string header in headers)
            {
                builder.Append(
                    StringLookup.ih4WVJWrA5(1770544810 << 5 ^ 822639780) 
                    + WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberText(header)) 
                    + StringLookup.ih4WVJWrA5(-1192190620 ^ -1192205238));
            }
            builder.Append(
                StringLookup.ih4WVJWrA5(-1364691428 ^ -1364685714));
            builder.Append(
                StringLookup.ih4WVJWrA5(1080685735 << 4 ^ 110944374));
            if (subHeader != null)
            {
                // subHeader[0] is the label cell and each later entry fills one column, so the
                // label's number is the column count minus those entries. For example, count 5
                // with a three-entry subHeader gives extraColumns 2, so the label carries 3 and
                // two more cells follow, five in total.
                int extraColumns = subHeader.Length - 1;
                // If the later entries would fill every column or more, the whole sub-header row
                // is omitted. An empty array gives extraColumns -1, which passes this test, and
                // subHeader[0] then throws IndexOutOfRangeException. A non-null subHeader
                // therefore needs at least one element.
                if ((count - extraColumns) > 0)
                {
                    builder.Append(
                        StringLookup.ih4WVJWrA5(-861164173 ^ -861186201) 
                        + (count - extraColumns).ToString() 
                        + StringLookup.ih4WVJWrA5(~314708306 ^ -314686281) 
                        + WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberText(subHeader[0])) + 
                        StringLookup.ih4WVJWrA5(-1094573134 ^ -1094526308));
                    for (int i = 1; i < subHeader.Length; i++)
                    {
                        builder.Append(
                            StringLookup.ih4WVJWrA5(1009264865 >> 4 ^ 62991210) 
                            + WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberText(subHeader[i])) + 
                            StringLookup.ih4WVJWrA5(97376667 ^ 97329333));
                    }
                    builder.Append(
                        StringLookup.ih4WVJWrA5(901877744 << 2 ^ -687422030));
                }
            }
            foreach (string[] row in rows)
            {
                builder.Append(
                    StringLookup.ih4WVJWrA5(-1242907459 ^ -1242937625));
                // The cell count for every row comes from rows[0]. A later row that is shorter
                // throws IndexOutOfRangeException, and a longer row has its extra cells left out.
                // An empty rows list skips the loop, so rows[0] is never touched.
                for (int j = 0; j < rows[0].Length; j++)
                {
                    // A cell containing this fixed fragment is written unchanged between its own
                    // pair of fragments and skips FormatNumberText. A null cell takes the else
                    // branch.
                    if ((row[j] != null) 
                        && row[j].Contains(
                        StringLookup.ih4WVJWrA5(-1354925913 ^ -1354837345)))
                    {
                        builder.Append(
                            StringLookup.ih4WVJWrA5(-564356824 ^ -564370520) 
                            + row[j] 
                            + StringLookup.ih4WVJWrA5(1472749368 ^ 1472767510));
                    }
                    else
                    {
                        builder.Append(
                            StringLookup.ih4WVJWrA5(-384215600 ^ -384192688) 
                            + PersianCalendarHelper.FormatNumberText(row[j]) 
                            + StringLookup.ih4WVJWrA5(-2124258447 ^ 253539202 ^ -1904334371));
                    }
                }
                builder.Append(
                    StringLookup.ih4WVJWrA5(1770544810 << 5 ^ 822816562));
            }
            if (footer != null)
            {
                // filledCount counts the entries after footer[0] that are not "". A null entry
                // counts as filled, because null != "" is true.
                int filledCount = 0;
                for (int k = 1; k < footer.Length; k++)
                {
                    if (footer[k] != "")
                    {
                        filledCount++;
                    }
                }
                // For example, count 4 with footer {"Total","","12","3"} gives filledCount 2. The
                // label cell then carries 2 and is followed by "12" and "3", four columns in all.
                // When filledCount is at least count, no footer row is written. A zero-length
                // footer would throw at footer[0] whenever count is positive.
                if ((count - filledCount) > 0)
                {
                    builder.Append(
                        StringLookup.ih4WVJWrA5(unchecked(2020658070 + 602214195) ^ -1672142627) 
                        + (count - filledCount).ToString() 
                        + StringLookup.ih4WVJWrA5(-96870236 >> 6 ^ -1356392) 
                        + WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberText(footer[0])) 
                        + StringLookup.ih4WVJWrA5(-1031883586 ^ -1031910000));
                    for (int n = 1; n < footer.Length; n++)
                    {
                        // This uses the same test as the counting loop, so the number of cells
                        // written matches the number subtracted for the label.
                        if (footer[n] != "")
                        {
                            builder.Append(
                                StringLookup.ih4WVJWrA5(253218821 ^ 253000161) 
                                + WrapTextWithFontNoExtra(fonts[3], PersianCalendarHelper.FormatNumberText(footer[n])) 
                                + StringLookup.ih4WVJWrA5(-560981415 ^ -560929929));
                        }
                    }
                    builder.Append(
                        StringLookup.ih4WVJWrA5(unchecked(1161357498 - -1236355034) ^ -1897215258));
                }
            }
            builder.Append(
                StringLookup.ih4WVJWrA5(-1917074654 ^ -1917109842));
            // Read is called on dataInfo before Tel and Address are tested. Here the value 3
            // places contact lines beneath the table, while 2 is the value the display builders
            // test.
            dataInfo.Read();
            if ((dataInfo.Tel == 3) || (dataInfo.Address == 3))
            {
                // The contact text is built first so that the three surrounding fragments are
                // appended only when at least one contact line exists.
                string contactText = "";
                if (dataInfo.Tel == 3)
                {
                    contactText = contactText 
                        + WrapTextWithFontNoExtra(fonts[1], PersianCalendarHelper.FormatNumberText(dataInfo.TelText)) 
                        + StringLookup.ih4WVJWrA5(-384215600 ^ -384193372);
                }
                if (dataInfo.Address == 3)
                {
                    contactText = contactText 
                        + WrapTextWithFontNoExtra(fonts[2], dataInfo.AddressText) 
                        + StringLookup.ih4WVJWrA5(-962328289 ^ -962269077);
                }
                builder.Append(
                    StringLookup.ih4WVJWrA5(1224895427 >> 1 ^ 612486977));
                builder.Append(
                    StringLookup.ih4WVJWrA5(unchecked(2020658070 + 602214195) ^ -1672142385) 
                    + contactText 
                    + StringLookup.ih4WVJWrA5(2037260198 ^ 2037311112));
                builder.Append(
                    StringLookup.ih4WVJWrA5(-848685990 ^ -848630328));
            }
            // BuildSupportInfo receives the key that BuildReportHeader produced. Its output is the
            // last content before the closing fragment.
            builder.Append(BuildSupportInfo(supportKey));
            builder.Append(
                StringLookup.ih4WVJWrA5(-96870236 >> 6 ^ -1557632));
            return builder.ToString();
        }
    }


}
