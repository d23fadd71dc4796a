namespace ValdaLor.Controls
{
    /// <summary>
    /// How a completion combo compares the typed text with its items.
    /// </summary>
    public enum StringMatchingMethod
    {
        /// <summary>The item contains the typed text.</summary>
        NoWildcards,
        /// <summary>The typed text is a regular expression that matches within the item.</summary>
        UseRegexs
    }
}
