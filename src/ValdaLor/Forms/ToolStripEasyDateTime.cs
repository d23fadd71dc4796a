using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.Forms
{
    /// <summary>
    /// An EasyDateTime on a ToolStrip (the date range of ListForm and ReportForm), as wide as its
    /// Size: Mono lays tool strip items out at their preferred size, here the drop button alone.
    /// </summary>
    public class ToolStripEasyDateTime : ToolStripControlHost
    {
        public ToolStripEasyDateTime() : base(new EasyDateTime())
        {
        }

        public override Size GetPreferredSize(Size constrainingSize)
        {
            return Size;
        }

        private EasyDateTime Box
        {
            get { return (EasyDateTime)Control; }
        }

        public RightToLeft CalendarRightToLeft
        {
            get { return Box.CalendarRightToLeft; }
            set { Box.CalendarRightToLeft = value; }
        }

        public Color CalendarTitleBackColor
        {
            get { return Box.CalendarTitleBackColor; }
            set { Box.CalendarTitleBackColor = value; }
        }

        [DefaultValue(true)]
        public bool UsePersianFormat
        {
            get { return Box.UsePersianFormat; }
            set { Box.UsePersianFormat = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime? Value
        {
            get { return Box.Value; }
            set { Box.Value = value; }
        }
    }
}
