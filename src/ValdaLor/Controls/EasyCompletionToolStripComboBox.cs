using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// The tool strip form of EasyCompletionComboBox: the hosted combo lists the items matching
    /// the text as it is typed (see ComboCompletion).
    /// </summary>
    public class EasyCompletionToolStripComboBox : ToolStripComboBox
    {
        public EasyCompletionToolStripComboBox()
        {
            new ComboCompletion(ComboBox, () => MatchingMethod);
        }

        /// <summary>
        /// Kept for the designer code, which turns it off; the match list draws no highlighting.
        /// </summary>
        public bool HighlightMatches { get; set; }

        public StringMatchingMethod MatchingMethod { get; set; }
    }
}
