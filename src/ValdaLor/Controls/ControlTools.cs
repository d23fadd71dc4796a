using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Code;

namespace ValdaLor.Controls
{
    public static class ControlTools
    {
        /// <summary>
        /// Gives the tool, menu and status strips of the form the software font chosen in the
        /// display settings.
        /// </summary>
        public static void SetFormFont(Form form)
        {
            SetPanelFont(form);
        }

        /// <summary>
        /// Gives every strip inside the control, at any depth, the software font.
        /// </summary>
        public static void SetPanelFont(Control panel)
        {
            foreach (Control control in panel.Controls)
            {
                if (control is ToolStrip)
                    control.Font = Utils.DisplayData.SoftwareFont;
                else
                    SetPanelFont(control);
            }
        }

        /// <summary>
        /// Switches the strip to small images: 16 pixel icons beside the text.
        /// </summary>
        public static void SetToolStripImage(ToolStrip toolStrip)
        {
            toolStrip.ImageScalingSize = new Size(16, 16);
            foreach (ToolStripItem item in toolStrip.Items)
            {
                item.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                item.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }
    }
}
