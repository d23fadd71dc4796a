using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Code;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// Base of the settings tabs: a column of captioned rows, each showing one DisplayInfo value
    /// and writing every change straight back into Info, and a save button under them that
    /// stores Info (DisplayInfo.Save). Captions sit on the right, as in the other forms.
    /// </summary>
    public class SettingsControl : UserControl
    {
        protected DisplayInfo Info;
        private Action preview;

        public SettingsControl()
        {
            AutoScroll = true;
        }

        /// <summary>
        /// Takes the settings object the rows edit and removes any rows of an earlier Init.
        /// </summary>
        protected void Begin(DisplayInfo info)
        {
            Info = info;
            preview = null;
            Controls.Clear();
            if (info == null)
                return;
            Button save = new Button { Name = "saveButton", Text = "ذخیره", Width = 100, Dock = DockStyle.Right };
            save.Click += (s, e) => Info.Save();
            Panel bar = new Panel { Dock = DockStyle.Bottom, Height = 32, Padding = new Padding(4) };
            bar.Controls.Add(save);
            Controls.Add(bar);
        }

        /// <summary>
        /// A preview of a printout built by build (MainSettingsForm.PrintMethod), built anew on each
        /// change and whenever the tab is shown.
        /// </summary>
        protected void AddPreview(Func<string> build)
        {
            WebBrowser browser = new WebBrowser { Width = 600, Height = 300 };
            preview = () => browser.DocumentText = build();
            AddRow(null, browser);
            VisibleChanged += (s, e) => Changed();
            Changed();
        }

        private void Changed()
        {
            if (preview != null)
                preview();
        }

        /// <summary>
        /// Adds a row under the earlier ones: Top-docked controls are laid out from the last index
        /// down, so a new row goes to index 0.
        /// </summary>
        private void AddRow(string caption, Control editor)
        {
            Panel row = new Panel { Dock = DockStyle.Top, Height = editor.Height + 6, Padding = new Padding(4, 3, 4, 3) };
            editor.Dock = DockStyle.Right;
            row.Controls.Add(editor);
            if (caption != null)
                row.Controls.Add(new Label { Dock = DockStyle.Right, Width = 200, Text = caption, TextAlign = ContentAlignment.MiddleLeft });
            Controls.Add(row);
            Controls.SetChildIndex(row, 0);
        }

        protected void AddText(string caption, string value, Action<string> save)
        {
            TextBox box = new TextBox { Width = 300, Text = value };
            box.TextChanged += (s, e) => { save(box.Text); Changed(); };
            AddRow(caption, box);
        }

        protected void AddCheck(string caption, bool value, Action<bool> save)
        {
            CheckBox box = new CheckBox { Width = 500, Text = caption, Checked = value };
            box.CheckedChanged += (s, e) => { save(box.Checked); Changed(); };
            AddRow(null, box);
        }

        /// <summary>
        /// A show/hide switch of DisplayInfo: 2 is shown (checked), 1 hidden.
        /// </summary>
        protected void AddSwitch(string caption, int value, Action<int> save)
        {
            AddCheck(caption, value == 2, b => save(b ? 2 : 1));
        }

        /// <summary>
        /// A language setting of DisplayInfo: 1 is English/Gregorian, anything else Persian (saved as 2).
        /// </summary>
        protected void AddLanguage(string caption, int value, Action<int> save)
        {
            AddChoice(caption, new[] { "فارسی", "انگلیسی" }, value == 1 ? 1 : 0, i => save(i == 1 ? 1 : 2));
        }

        protected void AddChoice(string caption, string[] items, int index, Action<int> save)
        {
            ComboBox box = new ComboBox { Width = 300, DropDownStyle = ComboBoxStyle.DropDownList };
            box.Items.AddRange(items);
            box.SelectedIndex = index >= 0 && index < items.Length ? index : -1;
            box.SelectedIndexChanged += (s, e) => { save(box.SelectedIndex); Changed(); };
            AddRow(caption, box);
        }

        protected void AddFont(string caption, Font value, Action<Font> save)
        {
            Button button = new Button { Width = 300, Text = FontText(value), Tag = value };
            button.Click += (s, e) =>
            {
                using (FontDialog dialog = new FontDialog { Font = (Font)button.Tag })
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                        return;
                    button.Tag = dialog.Font;
                    button.Text = FontText(dialog.Font);
                    save(dialog.Font);
                    Changed();
                }
            };
            AddRow(caption, button);
        }

        protected void AddColor(string caption, Color value, Action<Color> save)
        {
            Button button = new Button { Width = 300, BackColor = value };
            button.Click += (s, e) =>
            {
                using (ColorDialog dialog = new ColorDialog { Color = button.BackColor })
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                        return;
                    button.BackColor = dialog.Color;
                    save(dialog.Color);
                    Changed();
                }
            };
            AddRow(caption, button);
        }

        protected void AddNumber(string caption, int value, Action<int> save)
        {
            NumericUpDown box = new NumericUpDown { Width = 300, Maximum = 10000, Value = value, RightToLeft = RightToLeft.No };
            box.ValueChanged += (s, e) => { save((int)box.Value); Changed(); };
            AddRow(caption, box);
        }

        protected void AddNote(string text)
        {
            AddRow(null, new Label { Width = 600, Height = 40, Text = text });
        }

        private static string FontText(Font font)
        {
            return font.Name + "، " + font.SizeInPoints;
        }
    }
}
