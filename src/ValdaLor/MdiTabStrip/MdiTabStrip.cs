/*
 * Tracks the MDI children of the form that hosts the strip. On each MdiChildActivate of that form,
 * it adds a tab for a child that is not yet listed, then checks only the active child's tab. The
 * tabs list and Items hold the same MdiTab objects and change together. A child gets its tab on
 * its first activation after the strip is on its form.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.MdiTabStrip
{
    /// <summary>
    /// A strip with one tab per MDI child of the form it sits on. A tab is added when its child is
    /// first activated and removed when the child closes; the active child's tab is checked.
    /// </summary>
    public class MdiTabStrip : ToolStrip, ISupportInitialize
    {
        public delegate void MdiTabAddedEventHandler(object sender, MdiTabStripTabEventArgs e);

        public delegate void MdiTabRemovedEventHandler(object sender, MdiTabStripTabEventArgs e);

        private readonly List<MdiTab> tabs = new List<MdiTab>();
        private Form mdiParent;

        public event MdiTabAddedEventHandler MdiTabAdded;

        public event MdiTabRemovedEventHandler MdiTabRemoved;

        public Font ActiveTabFont { get; set; }

        public Font InactiveTabFont { get; set; }

        public Font MouseOverTabFont { get; set; }

        public MdiChildWindowState MdiWindowState { get; set; }

        // The original strip's "new tab" button; no new-tab button is shown here.
        public Image MdiNewTabImage { get; set; }

        public string NewTabToolTipText { get; set; }

        [Browsable(false)]
        public IList Tabs
        {
            get { return tabs; }
        }

        /// <summary>
        /// Whenever the parent changes, the old form's handler is removed before the new one is
        /// hooked. A strip moved between forms then never listens to both, and one that stays on
        /// the same form keeps a single handler.
        /// </summary>
        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);
            if (mdiParent != null)
                mdiParent.MdiChildActivate -= MdiParent_MdiChildActivate;
            mdiParent = FindForm();
            if (mdiParent != null)
                mdiParent.MdiChildActivate += MdiParent_MdiChildActivate;
        }

        private void MdiParent_MdiChildActivate(object sender, System.EventArgs e)
        {
            Form child = mdiParent.ActiveMdiChild;
            // The lookup by Form keeps one tab per child. A null ActiveMdiChild adds nothing, but
            // the loop below still unchecks every tab.
            if (child != null && !child.IsDisposed && tabs.Find(t => t.Form == child) == null)
                AddTab(child);
            foreach (MdiTab tab in tabs)
            {
                tab.Checked = tab.Form == child;
                SetTabFont(tab);
            }
        }

        private void AddTab(Form child)
        {
            var tab = new MdiTab(child);
            tabs.Add(tab);
            Items.Add(tab);
            // The lambda captures this tab, so closing the child removes exactly this tab.
            child.FormClosed += (s, e) => RemoveTab(tab);
            // Maximized is applied only here, once per child. Normal leaves the child's state as
            // it is.
            if (MdiWindowState == MdiChildWindowState.Maximized)
                child.WindowState = FormWindowState.Maximized;
            MdiTabAdded?.Invoke(this, new MdiTabStripTabEventArgs(tab));
        }

        private void RemoveTab(MdiTab tab)
        {
            tabs.Remove(tab);
            Items.Remove(tab);
            tab.Dispose();
            MdiTabRemoved?.Invoke(this, new MdiTabStripTabEventArgs(tab));
        }

        internal void SetTabFont(MdiTab tab)
        {
            // An unset font keeps the tab's current one. For example, with InactiveTabFont null, a
            // tab that is no longer active keeps ActiveTabFont.
            Font font = tab.Checked ? ActiveTabFont : InactiveTabFont;
            if (font != null)
                tab.Font = font;
        }

        void ISupportInitialize.BeginInit()
        {
            SuspendLayout();
        }

        void ISupportInitialize.EndInit()
        {
            ResumeLayout();
        }
    }
}
