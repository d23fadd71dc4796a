using System.Drawing;

namespace ValdaLor.Controls
{
    /// <summary>
    /// Set as an ObjectListView's DefaultRenderer, it marks the cells whose text matches its filter
    /// with a highlight background.
    /// </summary>
    public class HighlightTextRenderer
    {
        public HighlightTextRenderer(TextMatchFilter filter)
        {
            Filter = filter;
        }

        internal TextMatchFilter Filter { get; }

        internal Color HighlightBackColor { get; } = Color.FromArgb(255, 240, 150);
    }
}
