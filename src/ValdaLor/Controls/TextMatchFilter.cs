/*
 * Builds a text filter from a set of search texts, with a different match rule for each factory.
 * Filter tests each column's shown text of one model, and ObjectListView uses it to choose the
 * rows it shows. Matches tests one cell's text, which ObjectListView uses to highlight cells.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace ValdaLor.Controls
{
    /// <summary>
    /// Keeps the models whose text in any visible column matches one of the given texts. The text
    /// compared is what the cell shows (after AspectToStringConverter), ignoring case.
    /// </summary>
    public class TextMatchFilter
    {
        private readonly ObjectListView listView;
        private readonly Func<string, bool> match;

        private TextMatchFilter(ObjectListView olv, Func<string, bool> match)
        {
            listView = olv;
            this.match = match;
        }

        public static TextMatchFilter Contains(ObjectListView olv, string[] texts)
        {
            // An empty texts array matches nothing, while an empty string among the texts matches
            // every cell, since IndexOf of "" is 0.
            return new TextMatchFilter(olv, s => texts.Any(t => s.IndexOf(t, StringComparison.InvariantCultureIgnoreCase) >= 0));
        }

        public static TextMatchFilter Prefix(ObjectListView olv, string[] texts)
        {
            return new TextMatchFilter(olv, s => texts.Any(t => s.StartsWith(t, StringComparison.InvariantCultureIgnoreCase)));
        }

        public static TextMatchFilter Regex(ObjectListView olv, string[] texts)
        {
            // The patterns are built once here, so a malformed pattern throws when the filter is
            // created rather than while rows are filtered.
            Regex[] regexes = texts.Select(t => new Regex(t, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant)).ToArray();
            return new TextMatchFilter(olv, s => regexes.Any(r => r.IsMatch(s)));
        }

        internal bool Filter(object model)
        {
            // Stops at the first matching column. A list with no columns rejects every model.
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                if (match(listView.GetColumn(i).GetStringValue(model)))
                    return true;
            }
            return false;
        }

        internal bool Matches(string cellText)
        {
            return match(cellText);
        }
    }
}
