/*
 * Builds one report string by appending fixed fragments from StringLookup.ih4WVJWrA5 around caller
 * data, in a set order. BuildReportHeader runs first and hands back, through out parameters, the
 * Fonts array and fileName that the rest of the method depends on. After the title come rows built
 * from the parallel labels and values lists, where emptiness tests on particular values entries
 * pick which rows appear. Then come an optional constant description, a signature block and a
 * contact block, all driven by fields of Utils.DisplayData. The fileName from the header goes to
 * BuildSupportInfo near the end, and the finished text is returned, not written anywhere.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using ValdaLor.Code;
using Formatting;
using StringTable;

namespace Reporting
{
	partial class ReceiptFormatter
	{

        /// <summary>
        /// 获取打印内容
        /// </summary>
        public static string BuildReport(string title, bool isA4, List<string> labels, List<string> values, List<string> footList, List<string[]> ItemList)
        {

            // DisplayData is fetched once here, and every later test of constant description,
            // signature and contact settings reads this one reference rather than calling Utils
            // again.
            DisplayInfo Display = ValdaLor.Code.Utils.DisplayData;

            // Both locals are filled only by the out parameters of BuildReportHeader. fileName is
            // not used until the support section at the end.
            string fileName;
            // Fonts[1] through Fonts[4] are indexed below, so the array from BuildReportHeader
            // must hold at least five entries. Fonts[0] is never read in this method.
            Font[] Fonts;

            StringBuilder stringBuilder = new StringBuilder();

            // This call has to come first: it produces the header text and also assigns Fonts and
            // fileName, which every WrapTextWithFontNoExtra call and the final BuildSupportInfo
            // call rely on.
            stringBuilder.Append(BuildReportHeader(isA4, out Fonts, out fileName));


            // Fonts[4] is used only here, turned into text by FontToString and placed between two
            // looked-up fragments, unlike the other fonts, which are passed to
            // WrapTextWithFontNoExtra.
            stringBuilder.Append(StringLookup.ih4WVJWrA5(-1988515660 ^ -1988538108) + FontToString(Fonts[4]) +
              StringLookup.ih4WVJWrA5(211998356 ^ -1761566886 ^ -1683835968));

            // A fixed fragment with no caller data in it, appended whatever the inputs are.
            stringBuilder.Append(StringLookup.ih4WVJWrA5(-1094573134 ^ -1094526488));

            // title gets the same treatment as each label: FormatNumberText first, then wrapping
            // with Fonts[3]. Both sections that test title with Contains later see the raw title,
            // not this formatted copy.
            stringBuilder.Append(StringLookup.ih4WVJWrA5((-1096402292 << 1) ^ 2102380432) +
                WrapTextWithFontNoExtra(Fonts[3], PersianCalendarHelper.FormatNumberText(title)) +
                StringLookup.ih4WVJWrA5(unchecked(1161357498 - -1236355034) ^ -1897215558));
            // Two fixed fragments follow the title with no data between them, in both layouts of
            // the next section.
            stringBuilder.Append(StringLookup.ih4WVJWrA5(-1855334579 ^ -1855378113));
            stringBuilder.Append(
                 StringLookup.ih4WVJWrA5(-1824894930 ^ -1824871820)
                );

            // values[0], values[1], values[2], values[3], values[5], values[6] and
            // values[7] are read with no Count check, so values must always hold at least
            // eight entries. labels must cover the same indices. An empty values[0] switches to a
            // single-row layout that drops labels[0] and its value.
            if (values[0] != "")
            {
                // In the two-pair layout, the labels[1] and values[1] pair is appended before
                // labels[0] and values[0]. So the values[1] row comes first in both branches, and
                // the values[0] row is only added after it.
                stringBuilder.Append(
                    StringLookup.ih4WVJWrA5(-1315300542 ^ 972763259 ^ -2006803973) +
                     WrapTextWithFontNoExtra(Fonts[3], PersianCalendarHelper.FormatNumberText(labels[1])) +
                    StringLookup.ih4WVJWrA5(253218821 ^ 253176107)
                    );
                // Field values such as values[1] are only number-formatted here, while labels
                // also go through WrapTextWithFontNoExtra. Long values are not wrapped to the
                // Fonts[3] width.
                stringBuilder.Append(StringLookup.ih4WVJWrA5(819035104 ^ 819120418) +
                     PersianCalendarHelper.FormatNumberText(values[1]) +
                    StringLookup.ih4WVJWrA5(-1824894930 ^ -1824872192)
                    );
                // labels[0] is read only in this branch. When values[0] is empty, neither
                // labels[0] nor values[0] is printed anywhere in the report.
                stringBuilder.Append(
                    StringLookup.ih4WVJWrA5(-962328289 ^ -962085923) +
                    WrapTextWithFontNoExtra(Fonts[3], PersianCalendarHelper.FormatNumberText(labels[0])) +
                    StringLookup.ih4WVJWrA5(1770544810 << 5 ^ 822815854)
                    );
                // values[0] is number-formatted but not wrapped, like values[1] above.
                stringBuilder.Append(
                   StringLookup.ih4WVJWrA5(236233915 ^ 236394105) +
                    PersianCalendarHelper.FormatNumberText(values[0]) +
                     StringLookup.ih4WVJWrA5(-1130720371 ^ -1130730845)
                   );
            }
            else
            {
                // This is the same labels[1] and values[1] pair as in the two-pair branch, but
                // with other fragments around it. The fragment after the label is the one that
                // follows values[0] in the other branch.
                stringBuilder.Append(
                    StringLookup.ih4WVJWrA5(-958856410 ^ -958746140) +
                    WrapTextWithFontNoExtra(Fonts[3], PersianCalendarHelper.FormatNumberText(labels[1])) +
                     StringLookup.ih4WVJWrA5(-1130720371 ^ -1130730845)
                    );
                // values[1] is printed here even if it is empty, because only values[0] is tested
                // to pick the branch.
                stringBuilder.Append(StringLookup.ih4WVJWrA5((599820349 << 2) ^ -1895724356) +
                   PersianCalendarHelper.FormatNumberText(values[1]) +
                    StringLookup.ih4WVJWrA5(-740307672 ^ -740346874)
                    );
            }

            // This fragment is appended after either layout, so it closes the first block no
            // matter which branch ran.
            stringBuilder.Append(
                 StringLookup.ih4WVJWrA5(-2016553500 ^ -2016596074)
                );

            // With more than eight entries, the code reads values[8], values[9] and
            // values[10], and labels[8] to labels[10]. So a list longer than eight must hold at
            // least eleven entries, or an ArgumentOutOfRangeException is thrown. A list of nine or
            // ten entries fails here.
            if (values.Count > 8)
            {
                // This opening fragment and the closing one after the if/else are appended only
                // when Count is above eight, so a list of exactly eight entries gets no extra
                // block at all.
                stringBuilder.Append(
                    StringLookup.ih4WVJWrA5(236233915 ^ 236216033)
                    );

                // An empty values[9] falls back to showing only the labels[8] and values[8]
                // pair. Its value is still printed even when values[8] is empty.
                if (values[9] != "")
                {
                    // Two-pair layout: labels[8] and values[8] first, then labels[9] and
                    // values[9], each label wrapped with Fonts[3] and each value number-formatted
                    // only.
                    stringBuilder.Append(
                        StringLookup.ih4WVJWrA5(-1543920221 << 5 ^ 2134312610) +
                        WrapTextWithFontNoExtra(Fonts[3], PersianCalendarHelper.FormatNumberText(labels[8])) +
                        StringLookup.ih4WVJWrA5(-1579754775 ^ -1579801657)
                        );

                    stringBuilder.Append(
                        StringLookup.ih4WVJWrA5(-1192190620 ^ -1192022106) +
                        PersianCalendarHelper.FormatNumberText(values[8]) +
                        StringLookup.ih4WVJWrA5(-1192190620 ^ -1192205238)
                        );

                    // labels[9] is read only in this branch, so with an empty values[9] neither
                    // labels[9] nor values[9] appears.
                    stringBuilder.Append(
                        StringLookup.ih4WVJWrA5(unchecked(2020658070 + 602214195) ^ -1672058869) +
                        WrapTextWithFontNoExtra(Fonts[3], PersianCalendarHelper.FormatNumberText(labels[9])) +
                        StringLookup.ih4WVJWrA5(~314708306 ^ -314763389)
                        );

                    stringBuilder.Append(
                        StringLookup.ih4WVJWrA5(1557865319 ^ 1557696933) +
                        PersianCalendarHelper.FormatNumberText(values[9]) +
                        StringLookup.ih4WVJWrA5(1634455419 ^ 1634416213)
                        );
                }
                else
                {
                    // Single-pair layout, whose fragments differ from the two-pair branch. For
                    // example, with values[8] "12" and values[9] "", only the label for index 8
                    // and "12" are printed.
                    stringBuilder.Append(
                        StringLookup.ih4WVJWrA5(-514153156 ^ -514254850) +
                        WrapTextWithFontNoExtra(Fonts[3], PersianCalendarHelper.FormatNumberText(labels[8])) +
                        StringLookup.ih4WVJWrA5(unchecked(-(1238957526)) ^ -1238893820)
                        );

                    stringBuilder.Append(
                        StringLookup.ih4WVJWrA5(-545548724 >> 6 ^ -8502255) +
                        PersianCalendarHelper.FormatNumberText(values[8]) +
                        StringLookup.ih4WVJWrA5(211998356 ^ -1761566886 ^ -1683836704)
                        );

                }
                // Closes the block opened above. It runs after whichever inner branch was taken.
                stringBuilder.Append(
                    StringLookup.ih4WVJWrA5(unchecked(152259348 - 1674586929) ^ -1522276975)
                    );
            }

            // The labels[2] and values[2] row and its surrounding fragments appear only when
            // values[2] has text. With values[2] equal to "", this whole block adds nothing.
            if (values[2] != "")
            {
                // Opening fragment for this row. It is appended only inside the test, so an empty
                // values[2] leaves no empty row behind.
                stringBuilder.Append(
                     StringLookup.ih4WVJWrA5(-958856410 ^ -958793348)
                    );
                stringBuilder.Append(
                    StringLookup.ih4WVJWrA5(unchecked(-1619027455 + -2054018017) ^ 621966562) +
                    WrapTextWithFontNoExtra(Fonts[3], PersianCalendarHelper.FormatNumberText(labels[2])) +
                    StringLookup.ih4WVJWrA5((1080685735 << 4) ^ 111129438)
                    );
                stringBuilder.Append(
                    StringLookup.ih4WVJWrA5(~-321799381 ^ 321777308) +
                     PersianCalendarHelper.FormatNumberText(values[2]) +
                    StringLookup.ih4WVJWrA5(unchecked(1896563031 - 681020020) ^ 1215516621)
                    );
                // Closing fragment that pairs with the opening one at the start of this block.
                stringBuilder.Append(
                    StringLookup.ih4WVJWrA5(unchecked(-806576571 - 1119142501) ^ -1925766766)
                    );
            }

            // Only values[3] is tested, but this section also prints labels[4] and values[4].
            // An empty values[4] is therefore still printed whenever values[3] has text.
            if (values[3] != "")
            {
                // Opening fragment for a block holding two label/value pairs, indices 3 and 4,
                // closed at the end of the block.
                stringBuilder.Append(
                    StringLookup.ih4WVJWrA5(unchecked(-806576571 - 1119142501) ^ -1925766726)
                    );
                stringBuilder.Append(
                    StringLookup.ih4WVJWrA5((1770544810 << 5) ^ 822634370) +
                     WrapTextWithFontNoExtra(Fonts[3], PersianCalendarHelper.FormatNumberText(labels[3])) +
                    StringLookup.ih4WVJWrA5(-514153156 ^ -514171886)
                    );
                stringBuilder.Append(
                    StringLookup.ih4WVJWrA5(1630362966 ^ 1630465940) +
                     PersianCalendarHelper.FormatNumberText(values[3]) +
                     StringLookup.ih4WVJWrA5(259677092 ^ 259695242)
                    );

                // labels[4] and values[4] follow the index 3 pair inside the same block, so they
                // are printed or skipped together with it.
                stringBuilder.Append(
                    StringLookup.ih4WVJWrA5((-1110849766 << 1) ^ 2073050358) +
                    WrapTextWithFontNoExtra(Fonts[3], PersianCalendarHelper.FormatNumberText(labels[4])) +
                    StringLookup.ih4WVJWrA5(599820349 << 2 ^ -1895638566)
                    );
                stringBuilder.Append(
                    StringLookup.ih4WVJWrA5(-585286019 ^ 967122888 ^ -457469065) +
                     PersianCalendarHelper.FormatNumberText(values[4]) +
                      StringLookup.ih4WVJWrA5(unchecked(-(1238957526)) ^ -1238893820)
                    );
                // Closing fragment for the two-pair block.
                stringBuilder.Append(
                    StringLookup.ih4WVJWrA5(256359101 ^ -1540551200 ^ -1419096785)
                    );
            }



            // The && stops values[10] from being read when the list has eight or fewer entries.
            // Without the Count test, short lists would throw at this line.
            if (values.Count > 8 && values[10] != "")
            {
                // For example, a list of eleven entries whose values[10] is "" skips this block,
                // and a list of eight skips it without reading index 10.
                stringBuilder.Append(
                   StringLookup.ih4WVJWrA5(262611214 ^ 262658900)
                 );

                // labels[10] is wrapped with Fonts[3] and values[10] is only number-formatted,
                // matching most other label/value pairs.
                stringBuilder.Append(
                 StringLookup.ih4WVJWrA5(-514153156 ^ -514254850) +
                 WrapTextWithFontNoExtra(Fonts[3], PersianCalendarHelper.FormatNumberText(labels[10])) +
                 StringLookup.ih4WVJWrA5((-709484036 >> 3) ^ -88720111)
                 );
                stringBuilder.Append(
                    StringLookup.ih4WVJWrA5((-560981415 ^ -560746479)) +
                     PersianCalendarHelper.FormatNumberText(values[10]) +
                     StringLookup.ih4WVJWrA5(-1691988536 >> 6 ^ -26451943)
                    );
                // Closing fragment, appended only along with the rest of the values[10] block.
                stringBuilder.Append(
                    StringLookup.ih4WVJWrA5(-712303697 << 4 ^ 1488011394)
                    );
            }

            // This row (labels[5] and values[5]) is always emitted, even when the value is empty.
            // Unlike most values, values[5] is also wrapped with Fonts[3].
            stringBuilder.Append(
                StringLookup.ih4WVJWrA5(-384215600 ^ -384192630)
                );
            // labels[5] goes through the same FormatNumberText and Fonts[3] wrapping as the other
            // labels.
            stringBuilder.Append(
                StringLookup.ih4WVJWrA5(-848685990 ^ -848713866) +
                WrapTextWithFontNoExtra(Fonts[3], PersianCalendarHelper.FormatNumberText(labels[5])) +
                StringLookup.ih4WVJWrA5(unchecked(-(-1447488025)) ^ 1447433015)
                );
            stringBuilder.Append(
                StringLookup.ih4WVJWrA5(-585286019 ^ 967122888 ^ -457469229) +
                WrapTextWithFontNoExtra(Fonts[3], PersianCalendarHelper.FormatNumberText(values[5])) +
                StringLookup.ih4WVJWrA5(unchecked(-(-1899208479)) ^ 1899193905)
                );

            // Closing fragment for the labels[5] row, followed at once by the opening fragment of
            // the next section.
            stringBuilder.Append(
                 StringLookup.ih4WVJWrA5(1270331091 ^ 1270303905)
                );

            stringBuilder.Append(
                  StringLookup.ih4WVJWrA5(1557865319 ^ 1557911869)
                );

            // labels[6] and values[6] are joined in one Append with their fragments. This row has
            // no emptiness test, so it prints even when values[6] is empty. values[6] is
            // number-formatted but not wrapped.
            stringBuilder.Append(
                StringLookup.ih4WVJWrA5((1080685735 << 4) ^ 110950864) +
                WrapTextWithFontNoExtra(Fonts[3], PersianCalendarHelper.FormatNumberText(labels[6])) +
                StringLookup.ih4WVJWrA5(1282032501 ^ 1282075861) +
                PersianCalendarHelper.FormatNumberText(values[6]) +
                StringLookup.ih4WVJWrA5(-848685990 ^ -848630412)
                );
            // Fixed fragment appended after the values[6] row no matter which optional sections
            // ran before it.
            stringBuilder.Append(
                 StringLookup.ih4WVJWrA5(-1824894930 ^ -1824871844)
                );

            // Before formatting, values[7] has one fixed substring replaced with another. The
            // note section is skipped entirely when values[7] is empty.
            if (values[7] != "")
            {
                stringBuilder.Append(
                     StringLookup.ih4WVJWrA5(-529548214 ^ 437134599 ^ -94280937)
                     );
                // String.Replace swaps every occurrence of the looked-up substring, and it runs
                // before FormatNumberText, so number formatting sees the replaced text. labels[7]
                // is wrapped as usual, but the note value is not.
                stringBuilder.Append(
                    StringLookup.ih4WVJWrA5(-1202438737 ^ -1202221451) +
                    WrapTextWithFontNoExtra(Fonts[3], PersianCalendarHelper.FormatNumberText(labels[7])) +
                    StringLookup.ih4WVJWrA5(1270331091 ^ 1270290803) +
                    PersianCalendarHelper.FormatNumberText(values[7].Replace(StringLookup.ih4WVJWrA5(-(-1899208479) ^ 1899182335), StringLookup.ih4WVJWrA5(-1367844514 ^ -1367826390))) +
                    StringLookup.ih4WVJWrA5(-(1818679957) ^ -1818633147)
                    );
                // Closing fragment, appended only when the note section was written.
                stringBuilder.Append(
                    StringLookup.ih4WVJWrA5(~-815251784 ^ 815217461)
                    );
            }


            // The constant description needs both conditions: FactorConstDesc equal to 2 and a
            // non-empty ConstDesc. As with values[7], Replace runs before FormatNumberText, and
            // the result is not wrapped with any font.
            if (Display.FactorConstDesc == 2 && Display.ConstDesc != "")
            {
                stringBuilder.Append(
                    StringLookup.ih4WVJWrA5(53007427 << 1 ^ 106044610) +
                        PersianCalendarHelper.FormatNumberText(Display.ConstDesc.Replace(StringLookup.ih4WVJWrA5(-861164173 ^ -861205869), StringLookup.ih4WVJWrA5((-645857343 - -585478121) ^ -60401954))) +
                       StringLookup.ih4WVJWrA5(unchecked(1894937474 + -1562724084) ^ 332256972));
            }

            // The signature block is built only when FactorSign equals 2. Otherwise nothing is
            // appended between the constant description and the fixed fragment that follows this
            // block.
            if (Display.FactorSign == 2)
            {
                // signContent holds the fragment placed in the signature cell. It keeps this default
                // unless the picture condition below replaces it.
                string signContent = StringLookup.ih4WVJWrA5(1031111886 << 1 ^ 2062066478);

                // A signature picture is used only when FactorSignPic is 2 and title lacks the
                // tested substring. The picture's location is built from Spec.CurrentDirectory, so
                // it depends on the working directory at print time.
                if (Display.FactorSignPic == 2 && !title.Contains(StringLookup.ih4WVJWrA5(-602194264 ^ -1539734099 ^ 2015433183)))
                {
                    // The picture location is plain concatenation of a fragment,
                    // Spec.CurrentDirectory and another fragment. The code adds no separator of
                    // its own.
                    signContent = StringLookup.ih4WVJWrA5(97376667 ^ 97416049) +
                        Spec.CurrentDirectory +
                        StringLookup.ih4WVJWrA5(-458151799 ^ -458062879);
                }

                // title selects one of two signature layouts. In this branch, signContent follows the
                // first signer. In the other branch, signContent follows the last signer of the first row.
                if (title.Contains(StringLookup.ih4WVJWrA5(-1130720371 ^ -1130809323)) ||
                    title.Contains(StringLookup.ih4WVJWrA5(unchecked(-1619027455 + -2054018017) ^ 621964680)))
                {
                    // One signer: only SignList[0] is read, followed by signContent.
                    if (Display.SignCount == 1)
                    {
                        stringBuilder.Append(
                                StringLookup.ih4WVJWrA5(-929584925 ^ -929817515) +
                                WrapTextWithFontNoExtra(Fonts[3], Display.SignList[0]) +
                                StringLookup.ih4WVJWrA5(-163864364 >> 6 ^ -2615305) +
                                signContent +
                                StringLookup.ih4WVJWrA5(819035104 ^ 819121778)
                            );
                    }
                    else if (Display.SignCount == 2)
                    {
                        // Signer names are read from even indices only, 0 and 2 here, so SignList
                        // needs at least three entries for two signers. Odd entries are never read
                        // in this method.
                        stringBuilder.Append(
                              StringLookup.ih4WVJWrA5(-920909373 ^ -920666763) +
                             WrapTextWithFontNoExtra(Fonts[3], Display.SignList[0]) +
                             StringLookup.ih4WVJWrA5(-2016553500 ^ -2016596848) +
                             signContent +
                             StringLookup.ih4WVJWrA5((398711541 >> 5) ^ 12429783) +
                              WrapTextWithFontNoExtra(Fonts[3], Display.SignList[2]) +
                              StringLookup.ih4WVJWrA5((-1444832474 + 426446147) ^ -1018231157)
                            );
                    }
                    else if (Display.SignCount == 3)
                    {
                        // Three signers: the first row holds SignList[0], signContent and
                        // SignList[2], and a second Append adds SignList[4] on its own. SignList
                        // must therefore hold at least five entries.
                        stringBuilder.Append(
                              StringLookup.ih4WVJWrA5(-602194264 ^ -1539734099 ^ 2015432627) +
                             WrapTextWithFontNoExtra(Fonts[3], Display.SignList[0]) +
                             StringLookup.ih4WVJWrA5(97376667 ^ 97329391) +
                             signContent +
                             StringLookup.ih4WVJWrA5((-313875277 << 6) ^ 1386912704) +
                              WrapTextWithFontNoExtra(Fonts[3], Display.SignList[2]) +
                              StringLookup.ih4WVJWrA5(-1202438737 ^ -1202220211)
                            );

                        // Second row holding only the third signer, wrapped with Fonts[3] like the
                        // others.
                        stringBuilder.Append(
                            StringLookup.ih4WVJWrA5(~-815251784 ^ 815035889) +
                              WrapTextWithFontNoExtra(Fonts[3], Display.SignList[4]) +
                              StringLookup.ih4WVJWrA5((-32942616 ^ 1190002524 ^ -1192815970))
                            );
                    }
                    else if (Display.SignCount == 4)
                    {
                        // With four signers, the layout is two rows of two. signContent appears only once,
                        // in the first row.
                        stringBuilder.Append(
                                StringLookup.ih4WVJWrA5((-962328289 ^ -962085463)) +
                                WrapTextWithFontNoExtra(Fonts[3], Display.SignList[0]) +
                                StringLookup.ih4WVJWrA5(-1130720371 ^ -1130730759) +
                                signContent +
                                StringLookup.ih4WVJWrA5(-368004236 ^ -367852428) +
                                WrapTextWithFontNoExtra(Fonts[3], Display.SignList[2]) +
                                StringLookup.ih4WVJWrA5(-1315300542 ^ 972763259 ^ -2006809125)
                            );

                        // Second row with SignList[4] and SignList[6], so four signers need a
                        // SignList of at least seven entries. A SignCount outside one to four
                        // matches no branch and adds no signature text, though signContent was
                        // already worked out.
                        stringBuilder.Append(
                                StringLookup.ih4WVJWrA5((152259348 - 1674586929) ^ -1522488491) +
                                WrapTextWithFontNoExtra(Fonts[3], Display.SignList[4]) +
                                StringLookup.ih4WVJWrA5(-1192190620 ^ -1192024916) +
                                WrapTextWithFontNoExtra(Fonts[3], Display.SignList[6]) +
                                StringLookup.ih4WVJWrA5(1520661282 ^ 1520491968)
                            );
                    }
                }
                else
                {
                    if (Display.SignCount == 1)
                    {
                        // One signer in this layout: SignList[0] and then signContent. The order
                        // matches the other layout, but the fragments around them differ.
                        stringBuilder.Append(
                           StringLookup.ih4WVJWrA5((1894937474 + -1562724084) ^ 332306488) +
                           WrapTextWithFontNoExtra(Fonts[3], Display.SignList[0]) +
                           StringLookup.ih4WVJWrA5((1031111886 << 1) ^ 2062282984) +
                            signContent +
                            StringLookup.ih4WVJWrA5(-1094573134 ^ -1094609376)
                        );
                    }
                    else if (Display.SignCount == 2)
                    {
                        // In this layout signContent comes after SignList[2], not SignList[0], so the
                        // picture lands at the end of the first row.
                        stringBuilder.Append(
                              StringLookup.ih4WVJWrA5(-1917074654 ^ -1917290604) +
                             WrapTextWithFontNoExtra(Fonts[3], Display.SignList[0]) +
                             StringLookup.ih4WVJWrA5(819035104 ^ 819118632) +
                             WrapTextWithFontNoExtra(Fonts[3], Display.SignList[2]) +
                             StringLookup.ih4WVJWrA5(1372881527 ^ 1372879619) +
                             signContent +
                             StringLookup.ih4WVJWrA5((901877744 << 2) ^ -687422078)
                           );
                    }
                    else if (Display.SignCount == 3)
                    {
                        // Three signers: SignList[0], SignList[2] and then signContent in the
                        // first row, with the same closing fragment as the four-signer case of
                        // this layout.
                        stringBuilder.Append(
                              StringLookup.ih4WVJWrA5((906216319 << 2) ^ -670254774) +
                              WrapTextWithFontNoExtra(Fonts[3], Display.SignList[0]) +
                              StringLookup.ih4WVJWrA5(-920909373 ^ -920670197) +
                              WrapTextWithFontNoExtra(Fonts[3], Display.SignList[2]) +
                              StringLookup.ih4WVJWrA5((-1096402292 << 1) ^ 2102168684) +
                              signContent +
                              StringLookup.ih4WVJWrA5(unchecked(-1619027455 + -2054018017) ^ 621886562)
                            );

                        // SignList[4] alone forms the second row, as in the other layout's
                        // three-signer case.
                        stringBuilder.Append(
                              StringLookup.ih4WVJWrA5((224549609 - 692519408) ^ -468128689) +
                              WrapTextWithFontNoExtra(Fonts[3], Display.SignList[4]) +
                              StringLookup.ih4WVJWrA5(-1950072872 ^ -1949857806)
                            );
                    }
                    else if (Display.SignCount == 4)
                    {
                        // First row of four signers: SignList[0], SignList[2], then signContent at
                        // the end of the row.
                        stringBuilder.Append(
                            StringLookup.ih4WVJWrA5(-1541273612 ^ -1541295294) +
                            WrapTextWithFontNoExtra(Fonts[3], Display.SignList[0]) +
                            StringLookup.ih4WVJWrA5(unchecked(-1913044154 + -1042911364) ^ 1338772234) +
                            WrapTextWithFontNoExtra(Fonts[3], Display.SignList[2]) +
                            StringLookup.ih4WVJWrA5(1675812091 ^ 1675765135) +
                            signContent +
                            StringLookup.ih4WVJWrA5(unchecked(-1619027455 + -2054018017) ^ 621886562)
                           );

                        // Second row with SignList[4] and SignList[6]. signContent is not repeated
                        // here.
                        stringBuilder.Append(
                              StringLookup.ih4WVJWrA5((-652921644 << 4) ^ -1856964106) +
                              WrapTextWithFontNoExtra(Fonts[3], Display.SignList[4]) +
                              StringLookup.ih4WVJWrA5((398711541 >> 5) ^ 12429087) +
                              WrapTextWithFontNoExtra(Fonts[3], Display.SignList[6]) +
                              StringLookup.ih4WVJWrA5(-2124258447 ^ 253539202 ^ -1904378351)
                            );
                    }
                }
            }

            // This fragment is appended whether or not a signature block was written, so it always
            // separates the signature area from what follows.
            stringBuilder.Append(
                   StringLookup.ih4WVJWrA5((152259348 - 1674586929) ^ -1522277009));

            // The contact block appears when Tel or Address equals 3. For example, Tel 3 and
            // Address 0 gives a block holding only the phone part.
            if ((Display.Tel == 3 || Display.Address == 3))
            {
                // contactText collects the phone line, the address line, or both, in that order. It is
                // then wrapped as one section, so the two always print together in one block.
                string contactText = "";

                if (Display.Tel == 3)
                {
                    // Phone text is number-formatted and then wrapped with Fonts[1], and a
                    // fragment is added after it.
                    contactText += (
                    WrapTextWithFontNoExtra(Fonts[1], PersianCalendarHelper.FormatNumberText(Display.TelText)) +
                    StringLookup.ih4WVJWrA5((398711541 >> 5) ^ 12511139)
                    );
                }
                if (Display.Address == 3)
                {
                    // Address text is wrapped with Fonts[2] but, unlike the phone text, is not
                    // passed through FormatNumberText.
                    contactText += (
                        WrapTextWithFontNoExtra(Fonts[2], Display.AddressText) +
                        StringLookup.ih4WVJWrA5((-1110849766 << 1) ^ 2073261888)
                        );
                }

                // Opening fragment for the contact block. It is appended only after contactText is
                // fully built.
                stringBuilder.Append(
                      StringLookup.ih4WVJWrA5(-602194264 ^ -1539734099 ^ 2015510949)
                    );
                // contactText is inserted as one piece between two fragments, so the phone and
                // address parts share this single container.
                stringBuilder.Append(
                    StringLookup.ih4WVJWrA5(-1579754775 ^ -1579848933) +
                    contactText +
                     StringLookup.ih4WVJWrA5(unchecked(2020658070 + 602214195) ^ -1672141849)
                    );

                // Closing fragment for the contact block.
                stringBuilder.Append(
                    StringLookup.ih4WVJWrA5((906216319 << 2) ^ -670043026)
                    );
            }

            // fileName, assigned by BuildReportHeader at the start, is used again only here. The
            // header and support calls are the two places that depend on that value.
            stringBuilder.Append(
                BuildSupportInfo(fileName)
                );

            // Final fixed fragment, appended after the support section on every path through the
            // method.
            stringBuilder.Append(
                StringLookup.ih4WVJWrA5((-806576571 - 1119142501) ^ -1925773342)
                );

            // The whole report comes back as one string. This method writes nothing to a file or
            // device itself.
            return stringBuilder.ToString();
        }

    }
}
