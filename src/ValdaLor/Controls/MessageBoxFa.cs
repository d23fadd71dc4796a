/*
 * Shows a modal right-to-left message box and turns the WinForms dialog result into an
 * MBFDialogResult. Both Show overloads go through ShowDialog, which builds a MessageForm, shows it
 * and maps its result. MessageForm sizes itself from the label's preferred size, the optional icon
 * and the button row, then places each control by hand from the right edge.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    public enum MessageBoxFaButtons
    {
        OK,
        YesNo
    }

    public enum MessageBoxFaIcon
    {
        Error,
        Information,
        Question
    }

    public enum MBFDialogResult
    {
        OK,
        Yes,
        No
    }

    /// <summary>
    /// A right-to-left message box with Persian button captions.
    /// </summary>
    public static class MessageBoxFa
    {
        public static MBFDialogResult Show(string text, string caption)
        {
            // With no icon, iconWidth stays zero in MessageForm, so the text starts at the right
            // margin.
            return ShowDialog(text, caption, MessageBoxFaButtons.OK, null);
        }

        public static MBFDialogResult Show(string text, string caption, MessageBoxFaButtons buttons, MessageBoxFaIcon icon)
        {
            return ShowDialog(text, caption, buttons, icon);
        }

        /// <summary>
        /// Closing the box without a button gives OK for an OK box and No for a Yes/No box.
        /// </summary>
        private static MBFDialogResult ShowDialog(string text, string caption, MessageBoxFaButtons buttons, MessageBoxFaIcon? icon)
        {
            using (var form = new MessageForm(text, caption, buttons, icon))
            {
                switch (form.ShowDialog())
                {
                    case DialogResult.Yes:
                        return MBFDialogResult.Yes;
                    case DialogResult.OK:
                        return MBFDialogResult.OK;
                    default:
                        // This branch also takes the No button's own result, as well as the Cancel
                        // that closing the window gives.
                        return buttons == MessageBoxFaButtons.OK ? MBFDialogResult.OK : MBFDialogResult.No;
                }
            }
        }

        /// <summary>
        /// Laid out from the right by hand: icon at the right, text to its left, buttons centred
        /// below with the first button on the right.
        /// </summary>
        private class MessageForm : Form
        {
            public MessageForm(string text, string caption, MessageBoxFaButtons buttons, MessageBoxFaIcon? icon)
            {
                const int margin = 12;
                Text = caption;
                Font = new Font("Tahoma", 9F);
                RightToLeft = RightToLeft.Yes;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = false;
                MinimizeBox = false;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.CenterScreen;

                var label = new Label
                {
                    AutoSize = true,
                    MaximumSize = new Size(420, 0),
                    Text = text
                };
                Controls.Add(label);
                // PreferredSize is read after the label is added. MaximumSize of 420 by 0 wraps
                // long text at 420 pixels and leaves the height free to grow.
                Size textSize = label.PreferredSize;

                PictureBox picture = null;
                int iconWidth = 0;
                if (icon != null)
                {
                    Icon systemIcon = icon == MessageBoxFaIcon.Error ? SystemIcons.Error
                        : icon == MessageBoxFaIcon.Question ? SystemIcons.Question
                        : SystemIcons.Information;
                    picture = new PictureBox { Image = systemIcon.ToBitmap(), Size = new Size(32, 32) };
                    Controls.Add(picture);
                    // The width counts the gap between icon and text, so the label placement and
                    // the form width both leave room for it.
                    iconWidth = picture.Width + margin;
                }

                string[] captions = buttons == MessageBoxFaButtons.YesNo ? new[] { "بله", "خیر" } : new[] { "تأیید" };
                DialogResult[] results = buttons == MessageBoxFaButtons.YesNo
                    ? new[] { DialogResult.Yes, DialogResult.No }
                    : new[] { DialogResult.OK };
                const int buttonWidth = 80, buttonGap = 8;
                // YesNo gives 2 * 80 + 8 = 168 pixels; OK gives 80.
                int buttonsWidth = captions.Length * buttonWidth + (captions.Length - 1) * buttonGap;

                // The wider of the text row and the button row wins, each with its margins; for
                // example, a 300-pixel text with an icon gives 12 + 44 + 300 + 12 = 368.
                int width = Math.Max(margin + iconWidth + textSize.Width + margin, buttonsWidth + 2 * margin);
                // top is the y of the button row. The text row is at least 32 high when an icon is
                // shown, so a one-line message still clears the icon.
                int top = margin + Math.Max(textSize.Height, iconWidth > 0 ? 32 : 0) + margin;
                ClientSize = new Size(Math.Max(width, 200), top + 26 + margin);

                if (picture != null)
                    picture.Location = new Point(ClientSize.Width - margin - 32, margin);
                // The label's right edge sits margin plus iconWidth from the form's right edge,
                // just left of the icon.
                label.Location = new Point(ClientSize.Width - margin - iconWidth - textSize.Width, margin);

                // right is the right edge of the centred button row. Width 200 with YesNo gives
                // right = 184, so the first button spans 104 to 184 and the second 16 to 96.
                int right = (ClientSize.Width + buttonsWidth) / 2;
                for (int i = 0; i < captions.Length; i++)
                {
                    var button = new Button
                    {
                        Text = captions[i],
                        DialogResult = results[i],
                        Size = new Size(buttonWidth, 26),
                        Location = new Point(right - (i + 1) * buttonWidth - i * buttonGap, top)
                    };
                    Controls.Add(button);
                    if (i == 0)
                        AcceptButton = button;
                    // Set on every pass, so the last button ends as the Escape button: No in a
                    // Yes/No box, OK in an OK box.
                    CancelButton = button;
                }
            }
        }
    }
}
