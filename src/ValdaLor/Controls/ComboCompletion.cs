/*
 * A ComboCompletion is tied to one combo and does all its work from the event handlers its
 * constructor subscribes. TextUpdate rebuilds the matches and a floating ListBox that is hosted on
 * the combo's form and placed under the combo. Keys and clicks go through Pick, which maps a list
 * row back to the combo's own index. Leave is handled only after focus has moved, so Combo_Left
 * can tell whether the user went into the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// The completion behaviour shared by EasyCompletionComboBox and
    /// EasyCompletionToolStripComboBox. While the user types, a list of the matching items opens
    /// under the combo; Up/Down move in it, Enter or a click picks. The combo's own items are never
    /// changed, so SelectedIndex stays an index into them. On leaving, text equal to an item
    /// selects that item, and text that matches none leaves SelectedIndex at -1.
    /// </summary>
    internal sealed class ComboCompletion
    {
        /// <summary>
        /// Most rows shown before the list scrolls; with 20 matches and ItemHeight 15 the list is 8
        /// * 15 + 4 = 124 pixels high.
        /// </summary>
        private const int MaxRows = 8;

        private readonly ComboBox combo;
        private readonly Func<StringMatchingMethod> matchingMethod;
        private readonly ListBox list = new ListBox { TabStop = false, IntegralHeight = false };
        /// <summary>
        /// Kept in step with list.Items: matches[r] is the index in combo.Items of the item shown
        /// in list row r.
        /// </summary>
        private readonly List<int> matches = new List<int>();

        public ComboCompletion(ComboBox combo, Func<StringMatchingMethod> matchingMethod)
        {
            this.combo = combo;
            this.matchingMethod = matchingMethod;
            combo.TextUpdate += (s, e) => ShowMatches();
            combo.KeyDown += Combo_KeyDown;
            // BeginInvoke delays the check until focus has settled, so a click into the list is
            // seen as list.Focused and not as leaving.
            combo.Leave += (s, e) => combo.BeginInvoke((Action)Combo_Left);
            // Opening the combo's own drop-down hides the completion list, so the two never show
            // at once.
            combo.DropDown += (s, e) => HideList();
            list.MouseClick += (s, e) => Pick(list.IndexFromPoint(e.Location));
            list.Leave += (s, e) => HideList();
        }

        private void ShowMatches()
        {
            matches.Clear();
            list.Items.Clear();
            string typed = combo.Text;
            // Empty text matches nothing, so clearing the text hides the list.
            if (typed.Length > 0)
            {
                Func<string, bool> isMatch = Matcher(typed);
                for (int i = 0; i < combo.Items.Count; i++)
                {
                    string itemText = combo.GetItemText(combo.Items[i]);
                    if (isMatch(itemText))
                    {
                        matches.Add(i);
                        list.Items.Add(itemText);
                    }
                }
            }
            if (matches.Count == 0)
            {
                HideList();
                return;
            }
            Form form = combo.FindForm();
            // Without a host form the list cannot be shown and is left as it was.
            if (form == null)
                return;
            if (list.Parent != form)
                form.Controls.Add(list);
            list.Font = combo.Font;
            list.RightToLeft = combo.RightToLeft;
            // The combo's bottom-left corner is converted from combo to screen to form
            // coordinates; the extra 4 pixels hold the border.
            list.Bounds = new Rectangle(form.PointToClient(combo.PointToScreen(new Point(0, combo.Height))),
                new Size(Math.Max(combo.Width, combo.DropDownWidth), Math.Min(matches.Count, MaxRows) * list.ItemHeight + 4));
            // The first match is preselected, so Enter right after typing picks it.
            list.SelectedIndex = 0;
            list.Visible = true;
            list.BringToFront();
        }

        private Func<string, bool> Matcher(string typed)
        {
            // The matching method is read on each keystroke, so a changed setting applies to the
            // next text typed.
            if (matchingMethod() == StringMatchingMethod.UseRegexs)
            {
                Regex regex;
                try
                {
                    regex = new Regex(typed, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                }
                catch (ArgumentException)
                {
                    // Text typed so far that is not yet a whole expression, such as "(".
                    return s => false;
                }
                return regex.IsMatch;
            }
            // Substring anywhere, ignoring case; typing "ri" matches "Paris".
            return s => s.IndexOf(typed, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        private void Combo_KeyDown(object sender, KeyEventArgs e)
        {
            if (!list.Visible)
                return;
            switch (e.KeyCode)
            {
                case Keys.Down:
                    list.SelectedIndex = Math.Min(list.SelectedIndex + 1, list.Items.Count - 1);
                    break;
                case Keys.Up:
                    list.SelectedIndex = Math.Max(list.SelectedIndex - 1, 0);
                    break;
                case Keys.Enter:
                    Pick(list.SelectedIndex);
                    break;
                case Keys.Escape:
                    HideList();
                    break;
                // Other keys reach the combo unchanged; only the four handled keys are suppressed,
                // so the combo does not also move its own selection.
                default:
                    return;
            }
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        private void Pick(int row)
        {
            HideList();
            // IndexFromPoint returns -1 for a click below the last row, and such a click only
            // closes the list.
            if (row < 0 || row >= matches.Count)
                return;
            combo.SelectedIndex = matches[row];
            combo.Focus();
            combo.SelectAll();
        }

        private void Combo_Left()
        {
            // Focus went into the list, whose own Leave hides it later.
            if (list.Focused)
                return;
            HideList();
            string typed = combo.Text;
            // The selection already shows the typed text, so nothing changes.
            if (combo.SelectedIndex >= 0 && combo.GetItemText(combo.SelectedItem) == typed)
                return;
            int exact = -1;
            // The first item equal to the text, ignoring case, wins; the loop stops once it is
            // found.
            for (int i = 0; i < combo.Items.Count && exact < 0; i++)
            {
                if (string.Equals(combo.GetItemText(combo.Items[i]), typed, StringComparison.CurrentCultureIgnoreCase))
                    exact = i;
            }
            if (exact >= 0)
            {
                combo.SelectedIndex = exact;
            }
            else if (combo.SelectedIndex >= 0)
            {
                // Setting -1 clears the text, so the typed text is put back.
                combo.SelectedIndex = -1;
                combo.Text = typed;
            }
        }

        private void HideList()
        {
            list.Visible = false;
        }
    }
}
