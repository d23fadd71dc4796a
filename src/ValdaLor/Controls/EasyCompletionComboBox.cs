using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// A combo box that lists the items matching the text as it is typed (see ComboCompletion).
    /// </summary>
    public class EasyCompletionComboBox : ComboBox
    {
        public EasyCompletionComboBox()
        {
            new ComboCompletion(this, () => MatchingMethod);
        }

        /// <summary>
        /// Kept for the designer code, which turns it off; the match list draws no highlighting.
        /// </summary>
        public bool HighlightMatches { get; set; }

        public StringMatchingMethod MatchingMethod { get; set; }
    }
}
