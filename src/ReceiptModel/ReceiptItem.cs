/*
 * Holds one receipt item's text, kind and span, plus a label string and font index that the
 * constructor derives from the kind. ReceiptFormatter.FormatReceipt reads these fields to choose
 * how each item is emitted and which font wraps its text.
 */
using System;

namespace ReceiptModel
{
    /// <summary>
    /// All fields are public and writable, so the label and font index set by the constructor are
    /// only starting values.
    /// </summary>
    class ReceiptItem
    {
        public string Text;
        public ItemKind Kind;
        /// <summary>
        /// The formatter writes spans above 1 out with the item, and for Leftright or Updown items
        /// it splits the span into two halves.
        /// </summary>
        public int Span;
        /// <summary>
        /// An empty label sends the item down the formatter's unwrapped-text path. It also lets a
        /// blank item with span below 2 collapse to the fixed empty-item output.
        /// </summary>
        public string Label = "";
        /// <summary>
        /// Index into the font array built by the formatter's header step. Only 3 and 4 are
        /// assigned here, so that array needs at least five entries.
        /// </summary>
        public int FontIndex = 4;
        public ReceiptItem(string text, ItemKind kind, int span)
        {
            this.Text = text;
            this.Kind = kind;
            this.Span = span;
            // Bottom, Top, Title, Header, Footer and Order switch to font 3, and every other
            // labelled kind keeps 4.
            switch (kind)
            {
                case ItemKind.Center:
                    this.Label = StringTable.StringLookup.Get(253218821 ^ 252974911);
                    this.FontIndex = 4;
                    return;
                case ItemKind.Left:
                    this.Label = StringTable.StringLookup.Get(-848685990 ^ -848630830);
                    this.FontIndex = 4;
                    return;
                case ItemKind.Right:
                    this.Label = StringTable.StringLookup.Get(-1364691428 ^ -1364479666);
                    this.FontIndex = 4;
                    return;
                // Normal keeps an empty label, so the formatter writes its text without font
                // wrapping.
                case ItemKind.Normal:
                    this.Label = "";
                    this.FontIndex = 4;
                    return;
                case ItemKind.SPLine:
                    this.Label = StringTable.StringLookup.Get(-652921644 << 4 ^ -1856992726);
                    this.FontIndex = 4;
                    return;
                case ItemKind.CTab:
                    this.Label = StringTable.StringLookup.Get(unchecked(-1172604777 - 1397305812) ^ 1725006105);
                    this.FontIndex = 4;
                    return;
                case ItemKind.Tab:
                    this.Label = StringTable.StringLookup.Get(~-1896922904 ^ 1897101137);
                    this.FontIndex = 4;
                    return;
                case ItemKind.Bottom:
                    this.Label = StringTable.StringLookup.Get(-1237865852 ^ -1237886876);
                    this.FontIndex = 3;
                    return;
                case ItemKind.Top:
                    this.Label = StringTable.StringLookup.Get(198223183 ^ 198405569);
                    this.FontIndex = 3;
                    return;
                case ItemKind.Title:
                    this.Label = StringTable.StringLookup.Get(-1364691428 ^ -1364476230);
                    this.FontIndex = 3;
                    return;
                case ItemKind.Header:
                    this.Label = StringTable.StringLookup.Get(65440276 >> 6 ^ 1009872);
                    this.FontIndex = 3;
                    return;
                case ItemKind.Footer:
                    this.Label = StringTable.StringLookup.Get(-1950072872 ^ -1949829274);
                    this.FontIndex = 3;
                    return;
                case ItemKind.Order:
                    this.Label = StringTable.StringLookup.Get(766531761 ^ 766742631);
                    this.FontIndex = 3;
                    break;
                // These kinds keep the field defaults of an empty label and font 4. The formatter
                // renders Leftright and Updown through its sign block instead.
                case ItemKind.Leftright:
                case ItemKind.Updown:
                default:
                    return;
            }
        }
    }
}
