namespace ReceiptModel
{
    /// <summary>
    /// How a ReceiptItem cell is laid out. Bottom through Order are the heading-like kinds;
    /// Leftright and Updown are signature blocks.
    /// </summary>
    enum ItemKind
    {
        Center,
        Left,
        Right,
        Normal,
        SPLine,
        CTab,
        Tab,
        Bottom,
        Top,
        Title,
        Header,
        Footer,
        Order,
        Leftright,
        Updown
    }
}
