using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.Forms
{
    /// <summary>
    /// An EasyDateTime on a ToolStrip (the date range of ListForm and ReportForm).
    /// </summary>
    public class ToolStripEasyDateTime : ToolStripControlHost
    {
        public ToolStripEasyDateTime() : base(new EasyDateTime())
        {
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
