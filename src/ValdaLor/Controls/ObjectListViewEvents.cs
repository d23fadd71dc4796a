using System;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);

    /// <summary>
    /// Raised when a cell edit ends. Value is the model's value, NewValue the edited text; setting
    /// Cancel keeps the model unchanged.
    /// </summary>
    public class CellEditEventArgs : EventArgs
    {
        internal CellEditEventArgs(object value, object newValue)
        {
            Value = value;
            NewValue = newValue;
        }

        public bool Cancel { get; set; }

        public object NewValue { get; set; }

        public object Value { get; }
    }

    /// <summary>
    /// Raised for each row as it is made, so the handler can colour it.
    /// </summary>
    public class FormatRowEventArgs : EventArgs
    {
        internal FormatRowEventArgs(object model, ListViewItem item, int rowIndex)
        {
            Model = model;
            Item = item;
            RowIndex = rowIndex;
        }

        public ListViewItem Item { get; }

        public object Model { get; }

        public int RowIndex { get; }
    }

    public class ItemsChangingEventArgs : EventArgs
    {
    }

    public class ItemsChangedEventArgs : EventArgs
    {
    }
}
