namespace ValdaLor.MdiTabStrip
{
    /// <summary>
    /// The window state the tab strip gives each MDI child it adds a tab for.
    /// </summary>
    public enum MdiChildWindowState
    {
        Normal,
        Maximized
    }
}
