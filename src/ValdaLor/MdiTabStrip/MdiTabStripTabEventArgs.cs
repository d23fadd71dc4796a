/*
 * Carries the added or removed tab to MdiTabAdded and MdiTabRemoved handlers.
 */
using System;

namespace ValdaLor.MdiTabStrip
{
    public class MdiTabStripTabEventArgs : EventArgs
    {
        public MdiTabStripTabEventArgs(MdiTab tab)
        {
            MdiTab = tab;
        }

        public MdiTab MdiTab { get; }
    }
}
