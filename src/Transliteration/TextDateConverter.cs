/*
 * Turns strings of digit characters into words, and turns a ten-character date string into a
 * phrase. Every word, separator and comparison key comes from StringTable.StringLookup.GetString,
 * keyed by a constant integer expression. Only the value of that expression selects the entry.
 * FormatDateText passes substrings to MonthName and NumberToWords. NumberToWords splits a padded
 * input into five three-character groups and sends each group to ThreeDigitsToWords.
 * ThreeDigitsToWords in turn uses HundredsDigitToWords for the first character and
 * TwoDigitsToWords for the last two. The class keeps no state, so the methods can be called in any
 * order and on any instance.
 */
using Transliteration;
using System;
using System.Text;

namespace Transliteration
{
    /// <summary>
    /// Has no fields or constructor logic. Every method's output depends only on its argument and
    /// on the lookup table, so a single instance can be shared or new ones created freely.
    /// </summary>
    class TextDateConverter
    {
        /// <summary>
        /// Maps a single hundreds digit to its word. Both the first branch and any unmatched input give
        /// an empty string, so callers cannot tell an unknown character from the empty case.
        /// </summary>
        public string HundredsDigitToWords(string input)
        {
            // This initial value is overwritten on every path below, because the final else also
            // assigns.
            string result="";
            // Comparisons use string equality, which is ordinal and case-sensitive, and the first
            // match wins. The input must equal a key exactly. A one-character substring from
            // ThreeDigitsToWords matches only one-character keys, and longer or padded input falls
            // through to the else.
            if (input == StringTable.StringLookup.GetString(1630362966 ^ 1630395336))
            {
                // Returning an empty string here lets ThreeDigitsToWords concatenate the result
                // without a leading word when this first key is matched.
                result = "";
            }
            else if (input == StringTable.StringLookup.GetString(-1583187833 << 5 ^ 877625362))
            {
                result = StringTable.StringLookup.GetString(-652921644 << 4 ^ -1856870612);
            }
            else if (input == StringTable.StringLookup.GetString(1472749368 ^ 1472778176))
            {
                result = StringTable.StringLookup.GetString(476627139 ^ 476703419);
            }
            else if (input == StringTable.StringLookup.GetString(-560981415 ^ -560952641))
            {
                result = StringTable.StringLookup.GetString(-667575656 ^ -667635682);
            }
            else if (input == StringTable.StringLookup.GetString(398711541 >> 5 ^ 12473727))
            {
                result = StringTable.StringLookup.GetString(-690446956 >> 1 ^ -345152424);
            }
            else if (input == StringTable.StringLookup.GetString(-740307672 ^ -740336188))
            {
                result = StringTable.StringLookup.GetString(-1202438737 ^ -1202383091);
            }
            else if (input == StringTable.StringLookup.GetString(-514153156 ^ -514182088))
            {
                result = StringTable.StringLookup.GetString(599820349 << 2 ^ -1895626172);
            }
            else if (input == StringTable.StringLookup.GetString(-1579754775 ^ -1579791389))
            {
                result = StringTable.StringLookup.GetString(-1871467114 >> 4 ^ -117043099);
            }
            else if (input == StringTable.StringLookup.GetString(1591458834 << 3 ^ -153259648))
            {
                result = StringTable.StringLookup.GetString(~-268296001 ^ 268236170);
            }
            else if (input == StringTable.StringLookup.GetString(1675812091 ^ 1675774981))
            {
                result = StringTable.StringLookup.GetString(-1627071229 ^ -1626998821);
            }
            else
            {
                // Any string not matched by the ten keys above, including null-free but unexpected
                // text, yields an empty result instead of an exception.
                result = "";
            }
            // Returns a single looked-up word or an empty string and never throws, because only
            // equality tests run on the input.
            return result;
        }
        /// <summary>
        /// Maps a short numeric string to its word through one hundred keyed comparisons. Short
        /// input is first prefixed so it has the same form as the keys. A null argument throws at
        /// the Length check, because input.Length is read first.
        /// </summary>
        public string TwoDigitsToWords(string input)
        {
            string result = "";
            // Empty input returns at once, so the prefixing and the long comparison chain are
            // skipped.
            if (input.Length == 0)
            {
                return "";
            }
            // Only a length of exactly 1 gets a prefix. Input of length 2 is compared as it
            // stands, and input of length 3 or more is also compared unchanged, so it ends in the
            // final else unless some key happens to equal it.
            if (input.Length == 1)
            {
                // The prefix is fetched from the table and prepended, so a one-character input is
                // compared as the prefix followed by that character. ThreeDigitsToWords always
                // passes two characters, so this branch is reached only by direct callers.
                input = StringTable.StringLookup.GetString(unchecked(2103122901 + 221015685) ^ -1970860860) + input;
            }

            // The first of one hundred equality tests, evaluated top to bottom. This first match
            // yields an empty string, so a group whose last two characters equal this key adds no
            // word after the hundreds part.
            if (input == StringTable.StringLookup.GetString(2036563518 >> 2 ^ 509103169))
            {
                result = "";
            }
            else if (input == StringTable.StringLookup.GetString(-1627071229 ^ -1627107675))
            {
                // Each later branch returns a distinct looked-up word. Reordering branches changes
                // nothing unless two keys are equal, in which case only the earlier branch can
                // ever match.
                result = StringTable.StringLookup.GetString(unchecked(2020658070 + 602214195) ^ -1672155091);
            }
            else if (input == StringTable.StringLookup.GetString(unchecked(152259348 - 1674586929) ^ -1522299755))
            {
                result = StringTable.StringLookup.GetString(-848642230 >> 2 ^ -212105922);
            }
            else if (input == StringTable.StringLookup.GetString(-514153156 ^ -514181158))
            {
                result = StringTable.StringLookup.GetString(-1855334579 ^ -1855390279);
            }
            else if (input == StringTable.StringLookup.GetString(-1627071229 ^ -1627107443))
            {
                result = StringTable.StringLookup.GetString(-1541273612 ^ -1541198584);
            }
            else if (input == StringTable.StringLookup.GetString(-545548724 >> 6 ^ -8553009))
            {
                result = StringTable.StringLookup.GetString(-1824894930 ^ -1824818394);
            }
            else if (input == StringTable.StringLookup.GetString(-1541273612 ^ -1541237782))
            {
                result = StringTable.StringLookup.GetString(901877744 << 2 ^ -687401774);
            }
            else if (input == StringTable.StringLookup.GetString(-1855334579 ^ -1855371669))
            {
                result = StringTable.StringLookup.GetString(-516813905 ^ 895745066 ^ -732898145);
            }
            else if (input == StringTable.StringLookup.GetString(unchecked(1161357498 - -1236355034) ^ -1897225574))
            {
                result = StringTable.StringLookup.GetString(~-321799381 ^ 321875952);
            }
            else if (input == StringTable.StringLookup.GetString(2115011669 ^ 2115030981))
            {
                result = StringTable.StringLookup.GetString(1634455419 ^ 1634395221);
            }
            else if (input == StringTable.StringLookup.GetString(1591458834 << 3 ^ -153259642))
            {
                result = StringTable.StringLookup.GetString(-1855334579 ^ -1855390597);
            }
            else if (input == StringTable.StringLookup.GetString(-1583187833 << 5 ^ 877625886))
            {
                result = StringTable.StringLookup.GetString(236233915 ^ 236294021);
            }
            else if (input == StringTable.StringLookup.GetString(-1096402292 << 1 ^ 2102191982))
            {
                result = StringTable.StringLookup.GetString(-642544272 ^ -642603460);
            }
            else if (input == StringTable.StringLookup.GetString(1270331091 ^ 1270294373))
            {
                result = StringTable.StringLookup.GetString(1282032501 ^ 1282107433);
            }
            else if (input == StringTable.StringLookup.GetString(1044753148 ^ 1044723730))
            {
                result = StringTable.StringLookup.GetString(-368004236 ^ -367945698);
            }
            else if (input == StringTable.StringLookup.GetString(unchecked(-317618455 - -572037299) ^ 254447234))
            {
                result = StringTable.StringLookup.GetString(unchecked(-(450057009)) ^ -450000971);
            }
            else if (input == StringTable.StringLookup.GetString(-652921644 << 4 ^ -1856775154))
            {
                result = StringTable.StringLookup.GetString(-1229916517 ^ -1229857519);
            }
            else if (input == StringTable.StringLookup.GetString(unchecked(-(-1899208479)) ^ 1899171097))
            {
                result = StringTable.StringLookup.GetString(819035104 ^ 818958458);
            }
            else if (input == StringTable.StringLookup.GetString(476627139 ^ 476598957))
            {
                result = StringTable.StringLookup.GetString(2115011669 ^ 2115088371);
            }
            else if (input == StringTable.StringLookup.GetString(-1096402292 << 1 ^ 2102191710))
            {
                result = StringTable.StringLookup.GetString(-958856410 ^ -958912364);
            }
            else if (input == StringTable.StringLookup.GetString(unchecked(-(-1447488025)) ^ 1447459695))
            {
                result = StringTable.StringLookup.GetString(unchecked(-(-2105827888)) ^ 2105887216);
            }
            else if (input == StringTable.StringLookup.GetString(-929584925 ^ -929613139))
            {
                result = StringTable.StringLookup.GetString(unchecked(-1749942832 - -220428709) ^ -1529586503);
            }
            else if (input == StringTable.StringLookup.GetString(-1096402292 << 1 ^ 2102191254))
            {
                result = StringTable.StringLookup.GetString(-32942616 ^ 1190002524 ^ -1192918698);
            }
            else if (input == StringTable.StringLookup.GetString(-1242907459 ^ -1242943741))
            {
                result = StringTable.StringLookup.GetString(unchecked(-1749942832 - -220428709) ^ -1529586547);
            }
            else if (input == StringTable.StringLookup.GetString(-848685990 ^ -848656460))
            {
                result = StringTable.StringLookup.GetString(~-1686282297 ^ 1686342710);
            }
            else if (input == StringTable.StringLookup.GetString(-1543920221 << 5 ^ 2134123966))
            {
                result = StringTable.StringLookup.GetString(-1374774464 >> 1 ^ -687447672);
            }
            else if (input == StringTable.StringLookup.GetString(476627139 ^ 476598565))
            {
                result = StringTable.StringLookup.GetString(1472749368 ^ 1472820088);
            }
            else if (input == StringTable.StringLookup.GetString(unchecked(-(-1146267432)) ^ 1146238230))
            {
                result = StringTable.StringLookup.GetString(-652921644 << 4 ^ -1856872170);
            }
            else if (input == StringTable.StringLookup.GetString(~-1456878004 ^ 1456906965))
            {
                result = StringTable.StringLookup.GetString(unchecked(1020949916 - 226004885) ^ 794872425);
            }
            else if (input == StringTable.StringLookup.GetString(-1543920221 << 5 ^ 2134124222))
            {
                result = StringTable.StringLookup.GetString(-96870236 >> 6 ^ -1455356);
            }
            else if (input == StringTable.StringLookup.GetString(819035104 ^ 819064774))
            {
                result = StringTable.StringLookup.GetString(-1364691428 ^ -1364632960);
            }
            else if (input == StringTable.StringLookup.GetString(-1855334579 ^ -1855372165))
            {
                result = StringTable.StringLookup.GetString(236233915 ^ 236292127);
            }
            else if (input == StringTable.StringLookup.GetString(-1933522329 << 4 ^ -871615402))
            {
                result = StringTable.StringLookup.GetString(65883206 << 3 ^ 527126150);
            }
            else if (input == StringTable.StringLookup.GetString(-1849583701 ^ 137342489 ^ -1712411212))
            {
                result = StringTable.StringLookup.GetString(-1541273612 ^ -1541199044);
            }
            else if (input == StringTable.StringLookup.GetString(~-268296001 ^ 268258326))
            {
                result = StringTable.StringLookup.GetString(-32942616 ^ 1190002524 ^ -1192917394);
            }
            else if (input == StringTable.StringLookup.GetString(65883206 << 3 ^ 527102390))
            {
                result = StringTable.StringLookup.GetString(-259092738 << 3 ^ -2072683776);
            }
            else if (input == StringTable.StringLookup.GetString(-1855334579 ^ -1855371733))
            {
                result = StringTable.StringLookup.GetString(unchecked(-1185106369 + 1500920624) ^ 315874411);
            }
            else if (input == StringTable.StringLookup.GetString(819035104 ^ 819063518))
            {
                result = StringTable.StringLookup.GetString(unchecked(1894937474 + -1562724084) ^ 332136856);
            }
            else if (input == StringTable.StringLookup.GetString(-2016553500 ^ -2016590110))
            {
                result = StringTable.StringLookup.GetString(unchecked(-1185106369 + 1500920624) ^ 315874373);
            }
            else if (input == StringTable.StringLookup.GetString(-1242907459 ^ -1242943861))
            {
                result = StringTable.StringLookup.GetString(-1855334579 ^ -1855391117);
            }
            else if (input == StringTable.StringLookup.GetString(901877744 << 2 ^ -687428602))
            {
                result = StringTable.StringLookup.GetString(-1094573134 ^ -1094512926);
            }
            else if (input == StringTable.StringLookup.GetString(unchecked(-1604323874 - -1765705057) ^ 161409737))
            {
                result = StringTable.StringLookup.GetString(1472749368 ^ 1472819810);
            }
            else if (input == StringTable.StringLookup.GetString(236233915 ^ 236205549))
            {
                result = StringTable.StringLookup.GetString(901877744 << 2 ^ -687402322);
            }
            else if (input == StringTable.StringLookup.GetString(unchecked(-1619027455 + -2054018017) ^ 621892702))
            {
                result = StringTable.StringLookup.GetString(-740307672 ^ -740368214);
            }
            else if (input == StringTable.StringLookup.GetString(unchecked(-(-1899208479)) ^ 1899171569))
            {
                result = StringTable.StringLookup.GetString(unchecked(1161357498 - -1236355034) ^ -1897194238);
            }
            else if (input == StringTable.StringLookup.GetString(1472749368 ^ 1472777622))
            {
                result = StringTable.StringLookup.GetString(unchecked(-(-1899208479)) ^ 1899147953);
            }
            else if (input == StringTable.StringLookup.GetString(unchecked(-(1238957526)) ^ -1238920940))
            {
                result = StringTable.StringLookup.GetString(-1367844514 ^ -1367772006);
            }
            else if (input == StringTable.StringLookup.GetString(-1242907459 ^ -1242943973))
            {
                result = StringTable.StringLookup.GetString(unchecked(-1913044154 + -1042911364) ^ 1338941210);
            }
            else if (input == StringTable.StringLookup.GetString(-259092738 << 3 ^ -2072713922))
            {
                result = StringTable.StringLookup.GetString(53007427 << 1 ^ 105940328);
            }
            else if (input == StringTable.StringLookup.GetString(198223183 ^ 198194873))
            {
                result = StringTable.StringLookup.GetString(476627139 ^ 476704455);
            }
            else if (input == StringTable.StringLookup.GetString(-545548724 >> 6 ^ -8553905))
            {
                result = StringTable.StringLookup.GetString(259677092 ^ 259749308);
            }
            else if (input == StringTable.StringLookup.GetString(1770544810 << 5 ^ 822822462))
            {
                result = StringTable.StringLookup.GetString(1270331091 ^ 1270257909);
            }
            else if (input == StringTable.StringLookup.GetString(-1202438737 ^ -1202409687))
            {
                result = StringTable.StringLookup.GetString(65883206 << 3 ^ 527125518);
            }
            else if (input == StringTable.StringLookup.GetString(unchecked(-1172604777 - 1397305812) ^ 1725093293))
            {
                result = StringTable.StringLookup.GetString(-929584925 ^ -929659211);
            }
            else if (input == StringTable.StringLookup.GetString(-781092985 ^ -781064623))
            {
                result = StringTable.StringLookup.GetString(1630362966 ^ 1630303032);
            }
            else if (input == StringTable.StringLookup.GetString(-929584925 ^ -929613475))
            {
                result = StringTable.StringLookup.GetString(-2016553500 ^ -2016609426);
            }
            else if (input == StringTable.StringLookup.GetString(unchecked(-1172604777 - 1397305812) ^ 1725093645))
            {
                result = StringTable.StringLookup.GetString(-602194264 ^ -1539734099 ^ 2015597985);
            }
            else if (input == StringTable.StringLookup.GetString(901877744 << 2 ^ -687428130))
            {
                result = StringTable.StringLookup.GetString(-1691988536 >> 6 ^ -26364021);
            }
            else if (input == StringTable.StringLookup.GetString(1153811401 ^ 1153781815))
            {
                result = StringTable.StringLookup.GetString(253218821 ^ 253165267);
            }
            else if (input == StringTable.StringLookup.GetString(unchecked(2020658070 + 602214195) ^ -1672132593))
            {
                result = StringTable.StringLookup.GetString(1080685735 << 4 ^ 111043712);
            }
            else if (input == StringTable.StringLookup.GetString(-667575656 ^ -667612906))
            {
                result = StringTable.StringLookup.GetString(53007427 << 1 ^ 105940878);
            }
            else if (input == StringTable.StringLookup.GetString(unchecked(1020949916 - 226004885) ^ 794916121))
            {
                result = StringTable.StringLookup.GetString(unchecked(1896563031 - 681020020) ^ 1215470065);
            }
            else if (input == StringTable.StringLookup.GetString(~-268296001 ^ 268258390))
            {
                result = StringTable.StringLookup.GetString(262611214 ^ 262540840);
            }
            else if (input == StringTable.StringLookup.GetString(1354016293 >> 1 ^ 677036108))
            {
                result = StringTable.StringLookup.GetString(-32942616 ^ 1190002524 ^ -1192917618);
            }
            else if (input == StringTable.StringLookup.GetString(1080685735 << 4 ^ 111139630))
            {
                result = StringTable.StringLookup.GetString(-368004236 ^ -367944646);
            }
            else if (input == StringTable.StringLookup.GetString(-1229916517 ^ -1229953739))
            {
                result = StringTable.StringLookup.GetString(-529548214 ^ 437134599 ^ -94325205);
            }
            else if (input == StringTable.StringLookup.GetString(602295913 ^ 602332519))
            {
                result = StringTable.StringLookup.GetString(1009264865 >> 4 ^ 63155698);
            }
            else if (input == StringTable.StringLookup.GetString(-1543920221 << 5 ^ 2134124334))
            {
                result = StringTable.StringLookup.GetString(-861164173 ^ -861240605);
            }
            else if (input == StringTable.StringLookup.GetString(-96870236 >> 6 ^ -1542476))
            {
                result = StringTable.StringLookup.GetString(256359101 ^ -1540551200 ^ -1419011845);
            }
            else if (input == StringTable.StringLookup.GetString(unchecked(190572944 + -1783041872) ^ -1592506146))
            {
                result = StringTable.StringLookup.GetString(-239380881 ^ -239437357);
            }
            else if (input == StringTable.StringLookup.GetString(-585286019 ^ 967122888 ^ -457657773))
            {
                result = StringTable.StringLookup.GetString(-667575656 ^ -667634360);
            }
            else if (input == StringTable.StringLookup.GetString(-848685990 ^ -848656900))
            {
                result = StringTable.StringLookup.GetString(unchecked(-(1087322571)) ^ -1087247893);
            }
            else if (input == StringTable.StringLookup.GetString(unchecked(2020658070 + 602214195) ^ -1672131657))
            {
                result = StringTable.StringLookup.GetString(1031111886 << 1 ^ 2062165610);
            }
            else if (input == StringTable.StringLookup.GetString(1009264865 >> 4 ^ 63049928))
            {
                result = StringTable.StringLookup.GetString(476627139 ^ 476704973);
            }
            else if (input == StringTable.StringLookup.GetString(unchecked(-(450057009)) ^ -450085623))
            {
                result = StringTable.StringLookup.GetString(unchecked(-1913044154 + -1042911364) ^ 1338933988);
            }
            else if (input == StringTable.StringLookup.GetString(2036563518 >> 2 ^ 509103729))
            {
                result = StringTable.StringLookup.GetString(-1242907459 ^ -1242854145);
            }
            else if (input == StringTable.StringLookup.GetString(unchecked(1896563031 - 681020020) ^ 1215505541))
            {
                result = StringTable.StringLookup.GetString(-458151799 ^ -458221355);
            }
            else if (input == StringTable.StringLookup.GetString(-1354925913 ^ -1354896951))
            {
                result = StringTable.StringLookup.GetString(-96870236 >> 6 ^ -1452042);
            }
            else if (input == StringTable.StringLookup.GetString(236233915 ^ 236205861))
            {
                result = StringTable.StringLookup.GetString(-709484036 >> 3 ^ -88607567);
            }
            else if (input == StringTable.StringLookup.GetString(1270331091 ^ 1270293213))
            {
                result = StringTable.StringLookup.GetString(476627139 ^ 476704875);
            }
            else if (input == StringTable.StringLookup.GetString(-1543920221 << 5 ^ 2134124182))
            {
                result = StringTable.StringLookup.GetString(-1094573134 ^ -1094511758);
            }
            else if (input == StringTable.StringLookup.GetString(1009264865 >> 4 ^ 63050520))
            {
                result = StringTable.StringLookup.GetString(1630362966 ^ 1630301592);
            }
            else if (input == StringTable.StringLookup.GetString(-740307672 ^ -740336122))
            {
                result = StringTable.StringLookup.GetString(1009264865 >> 4 ^ 63156840);
            }
            else if (input == StringTable.StringLookup.GetString(1270331091 ^ 1270293613))
            {
                result = StringTable.StringLookup.GetString(unchecked(-1444832474 + 426446147) ^ -1018324841);
            }
            else if (input == StringTable.StringLookup.GetString(-1871467114 >> 4 ^ -116938641))
            {
                result = StringTable.StringLookup.GetString(256359101 ^ -1540551200 ^ -1419016629);
            }
            else if (input == StringTable.StringLookup.GetString(unchecked(-1444832474 + 426446147) ^ -1018414537))
            {
                result = StringTable.StringLookup.GetString(-1130720371 ^ -1130650945);
            }
            else if (input == StringTable.StringLookup.GetString(1520661282 ^ 1520689804))
            {
                result = StringTable.StringLookup.GetString(unchecked(-(-2105827888)) ^ 2105889660);
            }
            else if (input == StringTable.StringLookup.GetString(-920909373 ^ -920872043))
            {
                result = StringTable.StringLookup.GetString(-1824894930 ^ -1824825014);
            }
            else if (input == StringTable.StringLookup.GetString(-1627071229 ^ -1627107619))
            {
                result = StringTable.StringLookup.GetString(2037260198 ^ 2037329624);
            }
            else if (input == StringTable.StringLookup.GetString(unchecked(-(1988515660)) ^ -1988544102))
            {
                result = StringTable.StringLookup.GetString(-958856410 ^ -958909762);
            }
            else if (input == StringTable.StringLookup.GetString(-652921644 << 4 ^ -1856774186))
            {
                result = StringTable.StringLookup.GetString(-652921644 << 4 ^ -1856865040);
            }
            else if (input == StringTable.StringLookup.GetString(-384215600 ^ -384186778))
            {
                result = StringTable.StringLookup.GetString(unchecked(-524828911 + -901011883) ^ -1425910564);
            }
            else if (input == StringTable.StringLookup.GetString(-958856410 ^ -958819656))
            {
                result = StringTable.StringLookup.GetString(114088075 ^ 114157893);
            }
            else if (input == StringTable.StringLookup.GetString(-740307672 ^ -740336114))
            {
                result = StringTable.StringLookup.GetString(-1780482490 ^ -1780559964);
            }
            else if (input == StringTable.StringLookup.GetString(1520661282 ^ 1520689828))
            {
                result = StringTable.StringLookup.GetString(unchecked(-1619027455 + -2054018017) ^ 621869014);
            }
            else if (input == StringTable.StringLookup.GetString(-458151799 ^ -458114465))
            {
                result = StringTable.StringLookup.GetString(-1242907459 ^ -1242853709);
            }
            else if (input == StringTable.StringLookup.GetString(1270331091 ^ 1270294421))
            {
                result = StringTable.StringLookup.GetString(unchecked(-806576571 - 1119142501) ^ -1925781052);
            }
            else if (input == StringTable.StringLookup.GetString(-564356824 ^ -564393154))
            {
                result = StringTable.StringLookup.GetString(unchecked(-1749942832 - -220428709) ^ -1529592499);
            }
            else if (input == StringTable.StringLookup.GetString(2115011669 ^ 2114983811))
            {
                result = StringTable.StringLookup.GetString(~-268296001 ^ 268233998);
            }
            else if (input == StringTable.StringLookup.GetString(-1229916517 ^ -1229953867))
            {
                result = StringTable.StringLookup.GetString(unchecked(1020949916 - 226004885) ^ 794874979);
            }
            else
            {
                // Unmatched input, including anything longer than the keys, produces an empty
                // string. Callers get no signal that the input was not recognised.
                result = "";
            }

            // The result is either "" or exactly one looked-up string. No concatenation happens in
            // this method.
            return result;
            
        }
        /// <summary>
        /// Spells out a three-digit group: the hundreds digit goes through HundredsDigitToWords and the
        /// last two digits through TwoDigitsToWords. Input of length 1 or 2 is padded on the
        /// left to three. Input longer than three is not rejected. Only characters 0 to 2 are read,
        /// and the rest are ignored.
        /// </summary>
        public string ThreeDigitsToWords(string input)
        {
            // An empty group is treated as nothing to say and skips all lookups and substring
            // work.
            if (input.Length == 0)
            {
                return "";
            }
            // The two padding checks run in sequence on the updated input. If the first prefix
            // brings the length to 2, the second check also fires. Input of length 3 or more is
            // never padded.
            if (input.Length == 1)
            {
                // Prepends a looked-up prefix to a one-character input so that the later
                // Substring(0, 1) and Substring(1, 2) calls have characters to read.
                input = StringTable.StringLookup.GetString(819035104 ^ 819062830) + input;
            }
            // Input that is two characters long at this point, whether given that way or produced
            // by the previous step, gets a second looked-up prefix.
            if (input.Length == 2)
            {
                // After this step Substring(1, 2) requires at least three characters. If the
                // prefixes are shorter than that, Substring throws ArgumentOutOfRangeException.
                input = StringTable.StringLookup.GetString(256359101 ^ -1540551200 ^ -1419103805) + input;
            }
            // When the whole padded input equals this key, the method returns an empty string.
            // This is how NumberToWords-style callers can feed groups that should contribute no
            // words.
            if (unchecked(input != StringTable.StringLookup.GetString(-(1087322571) ^ -1087245235)))
            {
                // Holds the optional joiner placed between the hundreds word and the two-character
                // word. It stays empty unless both conditions below hold.
                string result = "";
                // The joiner is added only when the last two characters differ from one key and
                // the first character differs from another. This means a joiner appears only when
                // both the hundreds part and the remaining part can contribute text, judged by
                // these keys.
                if (unchecked(input.Substring(1, 2) != StringTable.StringLookup.GetString(-(1238957526) ^ -1238920732) && input.Substring(0, 1) != StringTable.StringLookup.GetString(224549609 - 692519408 ^ -467935641)))
                {
                    // The joiner comes from the table, not from a literal, so changing its text
                    // means changing the table entry for this key.
                    result = StringTable.StringLookup.GetString(1634455419 ^ 1634407129);
                }
                // Builds the result in a fixed order: the first character through
                // HundredsDigitToWords, then the optional joiner, then characters 1 and 2 through
                // TwoDigitsToWords. Either side may be empty when its input matches that method's
                // empty-result key or is not recognised.
                return HundredsDigitToWords(input.Substring(0, 1)) + result + TwoDigitsToWords(input.Substring(1, 2));
            }
            // Reached only when the padded input equals the key tested above.
            return "";
        }
        /// <summary>
        /// Spells out a numeric string of up to fifteen characters by splitting it into five
        /// three-character groups at positions 0, 3, 6, 9 and 12. Each group that differs from its
        /// key is spelled and followed by a looked-up suffix. Joiners are added only when later
        /// positions are not all matched by a key. A null argument throws at the first Length
        /// check.
        /// </summary>
        public string NumberToWords(string input)
        {
            // Accumulates text group by group, from left to right. Every later step appends and
            // never inserts, so the order of the five blocks below fixes the order of the words.
            string result = "";
            // Unlike the other methods, empty input returns a looked-up string and not "", so an
            // empty input still gives visible output.
            if (input.Length == 0)
            {
                // This string is fetched with a different key from the one used in the whole-input
                // special case below, so the two may differ.
                return StringTable.StringLookup.GetString(2036563518 >> 2 ^ 509209869);
            }
            // The fourteen length checks run in sequence on the updated input. A prefix that lifts
            // the length to a later tested value lets that later branch run too. Input of 15 or
            // more characters skips all padding.
            if (input.Length == 1)
            {
                // Each padding step prepends a table string to the front, so the original
                // characters keep their order at the right-hand end. The group boundaries below
                // are counted from the left of the padded string.
                input = StringTable.StringLookup.GetString(-1755215059 << 2 ^ 1569136166) + input;
            }
            if (input.Length == 2)
            {
                input = StringTable.StringLookup.GetString(-313875277 << 6 ^ 1386749554) + input;
            }
            if (input.Length == 3)
            {
                input = StringTable.StringLookup.GetString(2037260198 ^ 2037329270) + input;
            }
            if (input.Length == 4)
            {
                input = StringTable.StringLookup.GetString(398711541 >> 5 ^ 12528699) + input;
            }
            if (input.Length == 5)
            {
                input = StringTable.StringLookup.GetString(256359101 ^ -1540551200 ^ -1419017125) + input;
            }
            if (input.Length == 6)
            {
                input = StringTable.StringLookup.GetString(unchecked(-1619027455 + -2054018017) ^ 621868350) + input;
            }
            if (input.Length == 7)
            {
                input = StringTable.StringLookup.GetString(1282032501 ^ 1282109505) + input;
            }
            if (input.Length == 8)
            {
                input = StringTable.StringLookup.GetString(-740307672 ^ -740360608) + input;
            }
            if (input.Length == 9)
            {
                input = StringTable.StringLookup.GetString(-1192190620 ^ -1192120770) + input;
            }
            if (input.Length == 10)
            {
                input = StringTable.StringLookup.GetString(398711541 >> 5 ^ 12529085) + input;
            }
            if (input.Length == 11)
            {
                input = StringTable.StringLookup.GetString(-458151799 ^ -458220559) + input;
            }
            if (input.Length == 12)
            {
                input = StringTable.StringLookup.GetString(-2016553500 ^ -2016614500) + input;
            }
            if (input.Length == 13)
            {
                input = StringTable.StringLookup.GetString(1634455419 ^ 1634426037) + input;
            }
            if (input.Length == 14)
            {
                // After this step every Substring call below assumes at least fifteen characters.
                // Substring(3, 12) and Substring(12, 3) both read up to index 14, and shorter
                // input throws ArgumentOutOfRangeException there. For a 16-character input, index
                // 15 onward is seen only by the whole-string comparison that follows.
                input = StringTable.StringLookup.GetString(-1192190620 ^ -1192223750) + input;
            }

            // The entire padded string is compared with one key. On a match a dedicated looked-up
            // string is returned and the group logic is skipped completely.
            if (input == StringTable.StringLookup.GetString(198223183 ^ 198285003))
            {
                // This early return also skips the trailing trim at the end of the method.
                return StringTable.StringLookup.GetString(-1229916517 ^ -1229863619);
            }
            // First group, characters 0 to 2. It contributes only when it differs from this key.
            if (input.Substring(0, 3) != StringTable.StringLookup.GetString(unchecked(-1172604777 - 1397305812) ^ 1725134011))
            {
                // Appends the spelled group followed by a looked-up suffix that belongs to this
                // position. Each of the first four groups has its own suffix key.
                result = result + ThreeDigitsToWords(input.Substring(0, 3)) + StringTable.StringLookup.GetString(~-268296001 ^ 268233968);
                // The joiner after the first group depends on two tests: the twelve characters at
                // 3 to 14 must differ from one key, and the group at 3 to 5 must also differ from
                // another. Whether later positions match these keys decides if a joiner follows.
                if (input.Substring(3, 12) != StringTable.StringLookup.GetString(-1780482490 ^ -1780560746) && input.Substring(3, 3) != StringTable.StringLookup.GetString(unchecked(2020658070 + 602214195) ^ -1672157007))
                {
                    // Appended right after the first group's suffix and before any text from the
                    // second group.
                    result = result + StringTable.StringLookup.GetString(599820349 << 2 ^ -1895623862); 
                }
            }
            // Second group, characters 3 to 5. It is handled independently of whether the first
            // group produced text.
            if (input.Substring(3, 3) != StringTable.StringLookup.GetString(-1354925913 ^ -1355003169))
            {
                // Same pattern as the first group: the group's words, then this position's own
                // looked-up suffix.
                result = result + ThreeDigitsToWords(input.Substring(3, 3)) + StringTable.StringLookup.GetString(602295913 ^ 602373551);
                // The joiner here tests the nine characters at 6 to 14, which is everything to the
                // right of the second group.
                if (input.Substring(6, 9) != StringTable.StringLookup.GetString(unchecked(-524828911 + -901011883) ^ -1425910152))
                {
                    // Added only after second-group text. When the second group matches its key
                    // this joiner is never written.
                    result = result + StringTable.StringLookup.GetString(1472749368 ^ 1472818310);
                }
            }
            else if (input.Substring(0, 3) != StringTable.StringLookup.GetString(1306944704 ^ 1307006648))
            {
                // Runs only when the second group matches its key but the first group does not. It
                // appends a separate looked-up string in place of the second group's words and
                // suffix.
                result = result + StringTable.StringLookup.GetString(unchecked(-645857343 - -585478121) ^ -60318608);
            }

            // Third group, characters 6 to 8, with its own suffix and joiner rule.
            if (input.Substring(6, 3) != StringTable.StringLookup.GetString(1591458834 << 3 ^ -153300248))
            {
                // The suffix for this position comes from a key different from the first two
                // groups' suffixes.
                result = result + ThreeDigitsToWords(input.Substring(6, 3)) + StringTable.StringLookup.GetString(-712303697 << 4 ^ 1487964418);
                // Tests the six characters at 9 to 14, which is everything to the right of this
                // group, before adding a joiner.
                if (input.Substring(9, 6) != StringTable.StringLookup.GetString(-1950072872 ^ -1950020478))
                {
                    result = result + StringTable.StringLookup.GetString(1009264865 >> 4 ^ 63156528);
                }
            }
            // Fourth group, characters 9 to 11.
            if (input.Substring(9, 3) != StringTable.StringLookup.GetString(unchecked(-(1818679957)) ^ -1818749165))
            {
                // The fourth group also gets a position suffix. Only the fifth group is appended
                // without one.
                result = result + ThreeDigitsToWords(input.Substring(9, 3)) + StringTable.StringLookup.GetString(-1202438737 ^ -1202385377);
                // For the fourth group the joiner depends only on the last group, characters 12 to
                // 14, because nothing else lies to its right.
                if ((input.Substring(12, 3) != StringTable.StringLookup.GetString(198223183 ^ 198285111)))
                {
                    result = result + StringTable.StringLookup.GetString(602295913 ^ 602373591);
                }
            }
            // Fifth group, characters 12 to 14. It is spelled with no suffix or joiner, so it
            // always ends the text when it contributes.
            if (input.Substring(12, 3) != StringTable.StringLookup.GetString(114088075 ^ 114158323))
            {
                // ThreeDigitsToWords receives exactly three characters here, so its own padding
                // branches never run for these calls.
                result = result + ThreeDigitsToWords(input.Substring(12, 3));
            }

            // If the built text ends with this looked-up string, it is trimmed off. This can
            // happen when a joiner or similar string was the last thing appended.
            if (result.EndsWith(StringTable.StringLookup.GetString(-1933522329 << 4 ^ -871524914)))
            {
                // Removes exactly two characters, whatever the matched suffix's length, so the key
                // above and this count must stay in step.
                return result.Substring(0, result.Length - 2);
            }
            return result;
        }
        /// <summary>
        /// Maps a two-character substring to a name through twelve exact comparisons. The first
        /// match returns at once.
        /// </summary>
        public string MonthName(string input)
        {
            // Each test returns immediately, so with equal keys only the earlier one can ever be
            // reached. Matching is ordinal and exact, so a value with different padding or a
            // different length falls through.
            if (input == StringTable.StringLookup.GetString(-712303697 << 4 ^ 1488005462))
            {
                return StringTable.StringLookup.GetString(65883206 << 3 ^ 527128116);
            }
            if (input == StringTable.StringLookup.GetString(unchecked(-(-1146267432)) ^ 1146238046))
            {
                return StringTable.StringLookup.GetString(1520661282 ^ 1520584500);
            }
            if (input == StringTable.StringLookup.GetString(236233915 ^ 236205661))
            {
                return StringTable.StringLookup.GetString(unchecked(-(-2105827888)) ^ 2105890330);
            }
            if (input == StringTable.StringLookup.GetString(-1202438737 ^ -1202409695))
            {
                return StringTable.StringLookup.GetString(1372881527 ^ 1372960335);
            }
            if (input == StringTable.StringLookup.GetString(unchecked(1896563031 - 681020020) ^ 1215505781))
            {
                return StringTable.StringLookup.GetString(-1094573134 ^ -1094510608);
            }
            if (input == StringTable.StringLookup.GetString(865243529 ^ 865207703))
            {
                return StringTable.StringLookup.GetString(-642544272 ^ -642598624);
            }
            if (input == StringTable.StringLookup.GetString(-384215600 ^ -384187146))
            {
                return StringTable.StringLookup.GetString(-1824894930 ^ -1824824242);
            }
            if (input == StringTable.StringLookup.GetString(97376667 ^ 97340309))
            {
                return StringTable.StringLookup.GetString(-1242907459 ^ -1242855209);
            }
            if (input == StringTable.StringLookup.GetString(-1237865852 ^ -1237851884))
            {
                return StringTable.StringLookup.GetString(unchecked(152259348 - 1674586929) ^ -1522390123);
            }
            if (input == StringTable.StringLookup.GetString(-602194264 ^ -1539734099 ^ 2015504915))
            {
                return StringTable.StringLookup.GetString(114088075 ^ 114158603);
            }
            if (input == StringTable.StringLookup.GetString(-32942616 ^ 1190002524 ^ -1193002934))
            {
                return StringTable.StringLookup.GetString(-848685990 ^ -848617262);
            }
            if (input == StringTable.StringLookup.GetString(-861164173 ^ -861192443))
            {
                return StringTable.StringLookup.GetString(-32942616 ^ 1190002524 ^ -1192911328);
            }
            // Any input not equal to one of the twelve keys returns this fallback string rather
            // than an empty one or an exception, so bad input still shows up in FormatDateText's
            // output.
            return StringTable.StringLookup.GetString(unchecked(-317618455 - -572037299) ^ 254487358);
        }
        /// <summary>
        /// تبدیل تاریخ شمسی عددی به حروف
        /// </summary>
        public string FormatDateText(string input)
        {
            // Only inputs of exactly ten characters are processed. Anything else, including an
            // empty string, returns this looked-up message and is not parsed. The characters at
            // index 4 and 7 are never read, so any separator works there.
            if (input.Length != 10)
            {
                // Returned before any parsing, so a wrong-length input can never reach int.Parse.
                return StringTable.StringLookup.GetString(-1855334579 ^ -1855396895);
            }
            // The default phrase uses characters 8 and 9, a separator, the name for characters 5
            // and 6, another separator, and then only characters 2 and 3 of the leading four. For
            // example, with a leading part of 1399, NumberToWords receives just "99".
            string result = NumberToWords(input.Substring(8, 2)) + StringTable.StringLookup.GetString(-1627071229 ^ -1627098461) + MonthName(input.Substring(5, 2)) + StringTable.StringLookup.GetString(-740307672 ^ -740334968) + NumberToWords(input.Substring(2, 2));
            // int.Parse reads characters 0 to 3 and throws FormatException when they are not an
            // integer. The default phrase above has already been built, including its MonthName
            // and NumberToWords calls, before this test runs.
            if (int.Parse(input.Substring(0, 4)) > 1399)
            {
                // For a leading value above 1399, for example 1400, the phrase is rebuilt with all
                // four leading characters and with separators from different keys. This replaces
                // the default phrase rather than adding to it.
                result = NumberToWords(input.Substring(8, 2)) + StringTable.StringLookup.GetString(~-268296001 ^ 268267744) + MonthName(input.Substring(5, 2)) + StringTable.StringLookup.GetString(unchecked(-(-1146267432)) ^ 1146226824) + NumberToWords(input.Substring(0, 4));
            }
            // The return value is either the wrong-length message or one of the two phrase forms.
            return result;
        }
    }
}
