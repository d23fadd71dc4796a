/*
 * Ties a tool strip button to one MDI child form: the tab's text follows the form's caption, a
 * click activates the form, and hovering shows the owning MdiTabStrip's MouseOverTabFont until
 * leaving hands the font back to the strip's SetTabFont.
 */
using System;
using System.Windows.Forms;

namespace ValdaLor.MdiTabStrip
{
    /// <summary>
    /// The tab of one MDI child: shows the child's caption and activates the child when clicked.
    /// </summary>
    public class MdiTab : ToolStripButton
    {
        internal MdiTab(Form form)
        {
            Form = form;
            Text = form.Text;
            // The handler copies every later caption change into the tab.
            form.TextChanged += (s, e) => Text = form.Text;
        }

        public Form Form { get; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Form.Activate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // If the owner is no MdiTabStrip, or it has no hover font, the tab keeps its current
            // font.
            if (Owner is MdiTabStrip strip && strip.MouseOverTabFont != null)
                Font = strip.MouseOverTabFont;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            (Owner as MdiTabStrip)?.SetTabFont(this);
        }
    }
}
