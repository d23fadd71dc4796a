/*
 * Runs the main window of a multi-document desktop program, which opens list, report, backup,
 * settings and about windows from a menu bar, a large-icon toolbar and a right-click menu on the
 * empty workspace. On load it styles the window, fills the status bar with the Persian date, the
 * user and any holiday, and hides entries the user may not use. It then runs licence, version,
 * reminder and backup checks against the shared server connection, in a fixed order. Toolbar and
 * context items carry "menu,item" position tags that match the tags given to drop-down items, so
 * one database row can hide all three copies of a command. Most handlers first ask
 * ActivateExistingChild whether a matching child window is already open before they create a new
 * one.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using AccessSchedule;
using ActivationForms;
using DataAccess;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.EasyLock;
using ValdaLor.Forms;
using ValdaLor.MdiTabStrip;
using Formatting;
using Label = EasyPassword.Strings.Label;

namespace EasyPassword
{
    /// <summary>
    /// Main MDI container. While any child tab exists, the tab strip is shown and the workspace
    /// right-click menu is detached; when the last tab closes, both are switched back.
    /// </summary>
    public class MainForm : LocalForm
    {
        /// <summary>
        /// Set again in SetBackground from the form's Controls, because IsMdiContainer makes
        /// WinForms create the MdiClient itself. The tab events switch its ContextMenuStrip between
        /// contextStrip1 and null.
        /// </summary>
        private MdiClient mdiClient1;
        private System.ComponentModel.IContainer components;
        private MdiTabStrip mdiTabStrip1;
        private NotifyIcon notifyIcon1;
        /// <summary>
        /// Item order matters. ApplyMenuPermissions indexes the first drop-down menus by position,
        /// and MainFormSizeChanged keeps the four right-aligned icon items at the end.
        /// </summary>
        public System.Windows.Forms.MenuStrip menuStrip1;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem userMenu;
        private ToolStripMenuItem exitMenu;
        private ToolStripMenuItem settingsMenu;
        private ToolStripMenuItem settingsMenu2;
        private ToolStripMenuItem reportMenu;
        private ToolStripMenuItem personalReportMenu;
        private ToolStripMenuItem toolMenu;
        private ToolStripMenuItem telephoneMenu;
        private ToolStripMenuItem reminderMenu;
        private ToolStripMenuItem databaseResetMenu;
        private ToolStripMenuItem databaseOptimiseMenu;
        private ToolStripMenuItem dbMenu;
        private ToolStripMenuItem backupMenu;
        private ToolStripMenuItem restoreMenu;
        private ToolStripMenuItem autoBackupMenu;
        private ToolStripMenuItem helpMenu;
        private ToolStripMenuItem manualMenu;
        private ToolStripMenuItem pdfMenu;
        private ToolStripMenuItem extenssionMenu;
        private ToolStripMenuItem updateMenu;
        private ToolStripMenuItem infoMenu;
        private ToolStripMenuItem aboutMenu;
        private ToolStripMenuItem profileMenu;
        private ToolStripMenuItem historyMenu;
        private ToolStripMenuItem commentMenu;
        private ToolStripMenuItem valdalorMenu;
        /// <summary>
        /// Holds nine buttons whose order must match the two image arrays in SetToolbarImageSize.
        /// Each button's Tag names the drop-down item it mirrors.
        /// </summary>
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel nameStatusLabel;
        private ToolStripStatusLabel sheetStatusLabel;
        private ToolStripStatusLabel userStatusLabel;
        private ToolStripStatusLabel dateStatusLabel;
        private ToolStripStatusLabel holidayStatusLabel;
        /// <summary>
        /// Shown on the empty workspace only while no tab is open. Its items use the same
        /// "menu,item" Tag values as the toolbar, so permission rows hide them as well.
        /// </summary>
        private ContextMenuStrip contextStrip1;
        private ToolStripMenuItem hideToolMenu;
        private ToolStripMenuItem siteMenu;
        private ToolStripMenuItem profileMenu2;
        private ToolStripMenuItem tabToolMenu;
        private ToolStripMenuItem logReportMenu;
        private ToolStripMenuItem calculatorMenu;
        private ToolStripMenuItem gameMenu;
        private ToolStripMenuItem passwordMenu;
        private ToolStripMenuItem personalContextMenu;
        private ToolStripMenuItem loginContextMenu;
        private ToolStripMenuItem bankContextMenu;
        private ToolStripMenuItem backupContextMenu;
        private ContextMenuStrip tabContextStrip;
        private ToolStripMenuItem tabCloseMenu;
        private ToolStripMenuItem restartMenu;
        /// <summary>
        /// Kept hidden unless the server database is in use, in which case MainFormLoad shows it.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripMenuItem userLogReportMenu;
        private ToolStripMenuItem groupMenu;
        private ToolStripMenuItem viewMenu;
        private ToolStripMenuItem loginMenu2;
        private ToolStripMenuItem bankMenu2;
        private ToolStripMenuItem secureTextMenu2;
        private ToolStripMenuItem cryptoMenu2;
        private ToolStripMenuItem personalMenu2;
        private ToolStripMenuItem otherMenu2;
        private ToolStripMenuItem panelMenu2;
        private ToolStripButton loginMenu;
        private ToolStripButton bankMenu;
        private ToolStripButton secureTextMenu;
        private ToolStripButton cryptoMenu;
        private ToolStripButton otherMenu;
        private ToolStripMenuItem secureTextContextMenu;
        private ToolStripMenuItem cryptoContextMenu;
        private ToolStripMenuItem otherContextMenu;
        private ToolStripMenuItem accountReportMenu;
        private ToolStripButton panelMenu;
        private ToolStripMenuItem panelContextMenu;
        private ToolStripMenuItem loginReportMenu;
        private ToolStripMenuItem secureTextReportMenu;
        private ToolStripMenuItem cryptoReportMenu;
        private ToolStripMenuItem otherReportMenu;

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ordering matters: the styling and status labels come first, then the queries that need
        /// the open connection, then the connection is closed, and only after that do the dialogs
        /// and child windows open.
        /// </summary>
        private void MainFormLoad(object sender, EventArgs e)
        {
            this.Text = Spec.SoftwareNameFa + " - " + Spec.SoftwareNameFa2;
            SetToolbarImageSize();
            SetSoftwareFont();
            SetBackground();
            mdiClient1.ContextMenuStrip = contextStrip1;
            // Appends to the designer text of this label rather than replacing it, so a second
            // call would add the day name and date a second time.
            nameStatusLabel.Text = nameStatusLabel.Text + PersianCalendarHelper.GetPersianDayName(DateTime.Today) + "     " + PersianCalendarHelper.FormatLongPersianDate(DateTime.Today);
            RefreshUserLabel();
            // With a server database, user management and both backup entries are hidden and
            // disabled. The permission pass below can only hide more items, never show these
            // again.
            if (DbHelper.UseServerDatabase)
            {
                toolStripStatusLabel3.Visible = true;
                userMenu.Visible = userMenu.Enabled = false;
                toolStripButton4.Visible = toolStripButton4.Enabled = false;
                backupMenu.Visible = backupMenu.Enabled = false;
                backupContextMenu.Visible = backupContextMenu.Enabled = false;
            }
            // DisplayHoliday and ApplyMenuPermissions run readers on DbHelper.ServerConnection.
            // The connection is closed once the startup checks below have returned their results.
            Utils.OpenConnection();
            DisplayHoliday();
            DisplayToolStrip();
            ApplyMenuPermissions();
            // All four results are read while the connection is open and kept in locals. The code
            // acts on them only after the connection is closed.
            bool hasReminder = Reminder.HasReminder();
            bool newLogin = DbHelper.CheckAppVersionAndUpdate();
            // The result picks one of three branches further down: above zero opens the
            // backup-check dialog, -1 copies the database at once with the Auto type, and zero or
            // any other negative value does nothing.
            int autoBackupType = DbHelper.CheckLicenseStatus();
            bool activate = ScheduleGuard.IsFlagSet();
            // Only the public build checks for updates, and any exception from that check is
            // swallowed so loading goes on. In other builds the update menu is hidden instead.
            if (Spec.IsPublic)
            {
                try
                {
                    Utils.CheckUpdates();
                }
                catch
                {
                }
            }
            else
            {
                updateMenu.Visible = false;
            }
            DbHelper.ServerConnection.Close();
            // If the flag is not set, a warning dialog decides the outcome. OK runs the setup
            // script and loading continues; any other result closes the window, exits the
            // application and returns, so no reminder, history or backup step runs.
            if (!activate)
            {
                Management.WarningForm wf = new Management.WarningForm();
                if (wf.ShowDialog() == DialogResult.OK)
                {
                    ScheduleGuard.ExecuteSetupScript();
                }
                else
                {
                    this.Close();
                    Application.Exit();
                    return;
                }
            }
            ShowReminder(hasReminder);
            // The history window opens as an MDI child only when the version check reported a
            // change.
            if (newLogin)
            {
                About.HistoryForm hf = new About.HistoryForm();
                hf.MdiParent = this;
                hf.Show();
            }
            if (autoBackupType > 0)
            {
                Backup.CheckBackupForm bf = new Backup.CheckBackupForm();
                bf.ShowDialog();
            }
            else if (autoBackupType == -1)
            {
                // The "{0}.accdb" format string is passed through unchanged, and CopyDB fills in
                // the placeholder.
                Utils.CopyDB(Utils.CopyDBTypes.Auto, "{0}.accdb");
            }
            try
            {
                // Any exception from the hash check is swallowed, so it never stops the main
                // window from loading.
                SystemHash.CheckHash();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Public so other windows can apply a new font. The one font from the display settings is
        /// set on all three strips at once.
        /// </summary>
        public void SetSoftwareFont()
        {
            toolStrip1.Font = statusStrip1.Font = menuStrip1.Font = Utils.DisplayData.SoftwareFont;
        }

        /// <summary>
        /// Images are picked by toolbar position. Both arrays must therefore hold as many entries
        /// as toolStrip1.Items, in the same order, or the loop throws IndexOutOfRangeException. For
        /// example, item 4 (the personal button) gets Person_16 or Person_48.
        /// </summary>
        public void SetToolbarImageSize()
        {
            Image[] tsImg48 = new Image[] { Properties.Resources.Login_48, Properties.Resources.Bank_48,
                Properties.Resources.SecureText_48, Properties.Resources.Coin_48, Properties.Resources.Person_48,
                Properties.Resources.Text_48, Properties.Resources.Panel_48, Properties.Resources.Database_48, Properties.Resources.Pay_48 };

            Image[] tsImg16 = new Image[] { Properties.Resources.Login_16, Properties.Resources.Bank_16,
                Properties.Resources.SecureText_16, Properties.Resources.Coin_16, Properties.Resources.Person_16,
                Properties.Resources.Text_16, Properties.Resources.Panel_16, Properties.Resources.Database_16, Properties.Resources.Pay_16 };

            for (int i = 0; i < toolStrip1.Items.Count; i++)
            {
                // A size setting of 1 puts the 16-pixel image beside the text. Any other value
                // puts the 48-pixel image above the text.
                if (Utils.DisplayData.MainToolbarImageSize == 1)
                {
                    toolStrip1.Items[i].TextImageRelation = TextImageRelation.ImageBeforeText;
                    toolStrip1.Items[i].Image = tsImg16[i];
                }
                else
                {
                    toolStrip1.Items[i].TextImageRelation = TextImageRelation.ImageAboveText;
                    toolStrip1.Items[i].Image = tsImg48[i];
                }
            }
        }

        /// <summary>
        /// The result is inverted: it returns true when no open child has this Name or Text,
        /// meaning the caller should create one. It returns false after it activates the first
        /// match. Handlers pass sender.ToString(), which for a ToolStripItem is its Text, so a
        /// match depends on a child's Text equalling the menu text. Windows opened with ShowDialog
        /// are not MDI children and never match.
        /// </summary>
        internal bool ActivateExistingChild(string n)
        {
            foreach (Form f in this.MdiChildren)
            {
                if (n == f.Name || n == f.Text)
                {
                    f.Activate();
                    return false;
                }
            }
            return true;
        }

        public void RefreshUserLabel()
        {
            // Trim removes the joining space, so a user with empty first and last names shows only
            // the label prefix.
            userStatusLabel.Text = Label.UserControl + (User.CurrentUser.FirstName + " " + User.CurrentUser.LastName).Trim();
        }

        /// <summary>
        /// Public so the settings can be applied again later. Besides the colour, it forces
        /// left-to-right on the workspace and reloads the background image file.
        /// </summary>
        public void SetBackground()
        {
            foreach (Control c in this.Controls)
            {
                if (c is MdiClient)
                {
                    mdiClient1 = (MdiClient)c;
                    c.RightToLeft = RightToLeft.No;
                    c.BackColor = Utils.DisplayData.BackgroundColor;
                }
            }
            try
            {
                this.BackgroundImageLayout = (ImageLayout)Utils.DisplayData.BackgroundLayoutIndex;
                // The image is cleared before the load. If the file is missing or unreadable, the
                // swallowed exception then leaves no background image rather than the previous
                // one.
                this.BackgroundImage = null;
                // A BackgroundIndex of zero or below means no image. Any positive value loads the
                // same fixed file under the program's Image folder.
                if (Utils.DisplayData.BackgroundIndex > 0)
                {
                    this.BackgroundImage = Image.FromFile(System.IO.Path.Combine(Spec.CurrentDirectory, "Image", "BackgroundPass.jpg"));
                }
            }
            catch
            {
            }
        }

        public void DisplayHoliday()
        {
            // OleDb binds "?" parameters by position, not by name, so the parameter name added
            // below is only a label.
            OleDbCommand cmd = new OleDbCommand("select * from [Holiday] where [HolidayDate]=?", DbHelper.ServerConnection);
            cmd.Parameters.AddWithValue("@HolidayDate", DateTime.Today);
            OleDbDataReader dr = cmd.ExecuteReader();
            // Only the first holiday row for today is shown. When there is no row, the label keeps
            // its previous text.
            if (dr.HasRows)
            {
                dr.Read();
                holidayStatusLabel.Text = dr["HolidayName"].ToString();
            }
            dr.Close();
        }

        private void DisplayToolStrip()
        {
            // Subtracting the tick counts gives the time left until expiry, and Days truncates
            // toward zero. For example, 10 days and 20 hours left gives 10, while a past expiry
            // date gives a negative count.
            TimeSpan ts1 = new TimeSpan(Launcher.Program.LicenseService.ExpiryDate.Ticks);
            TimeSpan ts2 = new TimeSpan(DateTime.Now.Ticks);
            TimeSpan ts = ts1.Subtract(ts2);
            int days = ts.Days;

            // An activated licence hides the extension menu, its toolbar button and the countdown
            // label. Otherwise the red countdown appears only when fewer than 32 days remain.
            if (Launcher.Program.LicenseService.IsActivated)
            {
                extenssionMenu.Visible = false;
                toolStripButton1.Visible = false;
                dateStatusLabel.Visible = false;
            }
            else if (days < 32)
            {
                dateStatusLabel.Text = Label.SiteControl + days.ToString() + " روز";
            }
        }

        /// <summary>
        /// Tags each drop-down item with a 1-based "menu,item" string. With the designer's twelve
        /// top items, Count - 6 leaves the six menus from file through database. For example,
        /// backupMenu is item 0 of dbMenu (index 5) and gets "6,1", the same Tag as
        /// toolStripButton4 and backupContextMenu. Every drop-down entry must be a
        /// ToolStripMenuItem, because a separator would fail the cast.
        /// </summary>
        private void ApplyMenuPermissions()
        {
            ToolStripMenuItem[] menu = new ToolStripMenuItem[menuStrip1.Items.Count - 6];
            for (int i = 0; i < menu.Length; i++)
            {
                menu[i] = (ToolStripMenuItem)menuStrip1.Items[i];
                for (int j = 0; j < menu[i].DropDownItems.Count; j++)
                {
                    ToolStripMenuItem item = (ToolStripMenuItem)menu[i].DropDownItems[j];
                    // The window-list item is skipped, so it keeps a null Tag. Every later Tag
                    // comparison first tests the text, so it never calls ToString on that null.
                    if (item.Text != Label.WindowMenu)
                    {
                        item.Tag = (i + 1).ToString() + "," + (j + 1).ToString();
                    }
                }
            }

            // Only the user with ID 1 keeps every entry. Any other user loses both profile items
            // and user management, and then each row of the View table for that user hides one
            // more command.
            if (User.CurrentUser.ID != 1)
            {
                profileMenu2.Visible = profileMenu2.Enabled = false;
                profileMenu.Visible = profileMenu.Enabled = false;
                userMenu.Visible = userMenu.Enabled = false;

                OleDbCommand cmd = new OleDbCommand("select [MenuName] from [View] where [UserID]=?", DbHelper.ServerConnection);
                cmd.Parameters.AddWithValue("@UserID", User.CurrentUser.ID);
                OleDbDataReader dr = cmd.ExecuteReader();
                // For each row, the loops hide the first matching item in each drop-down menu,
                // then the first matching toolbar button, then the first matching context item.
                // Every toolbar and context item must have a Tag and be the cast type, or this
                // loop throws.
                while (dr.Read())
                {
                    for (int i = 0; i < menu.Length; i++)
                    {
                        ToolStripMenuItem item = (ToolStripMenuItem)menuStrip1.Items[i];
                        for (int j = 0; j < item.DropDownItems.Count; j++)
                        {
                            ToolStripMenuItem tsmi = (ToolStripMenuItem)item.DropDownItems[j];
                            if (tsmi.Text != Label.WindowMenu && tsmi.Tag.ToString() == dr["MenuName"].ToString())
                            {
                                tsmi.Visible = false;
                                tsmi.Enabled = false;
                                break;
                            }
                        }
                    }
                    for (int i = 0; i < toolStrip1.Items.Count; i++)
                    {
                        ToolStripButton tb = (ToolStripButton)toolStrip1.Items[i];
                        if (tb.Tag.ToString() == dr["MenuName"].ToString())
                        {
                            tb.Visible = false;
                            tb.Enabled = false;
                            break;
                        }
                    }
                    for (int i = 0; i < contextStrip1.Items.Count; i++)
                    {
                        ToolStripMenuItem cm = (ToolStripMenuItem)contextStrip1.Items[i];
                        if (cm.Tag.ToString() == dr["MenuName"].ToString())
                        {
                            cm.Visible = false;
                            cm.Enabled = false;
                            break;
                        }
                    }
                }
                dr.Close();

                // A top menu is hidden when none of its items, other than the window list, is
                // still enabled. This runs after the reader is closed, so every row has already
                // been applied.
                for (int i = 0; i < menu.Length; i++)
                {
                    ToolStripMenuItem item = (ToolStripMenuItem)menuStrip1.Items[i];
                    bool hasEnabledItem = false;
                    for (int j = 0; j < item.DropDownItems.Count; j++)
                    {
                        ToolStripMenuItem tsmi = (ToolStripMenuItem)item.DropDownItems[j];
                        if (tsmi.Text != Label.WindowMenu && tsmi.Enabled == true)
                        {
                            hasEnabledItem = true;
                        }
                    }
                    if (hasEnabledItem == false)
                    {
                        item.Visible = false;
                    }
                }

                // The settings icon opens the same window as settingsMenu2, so it follows that
                // item's permission.
                tabToolMenu.Visible = tabToolMenu.Enabled = settingsMenu2.Enabled;
            }
        }

        private void ShowReminder(bool hasReminder)
        {
            if (hasReminder)
            {
                // The true flag marks the startup case, as opposed to the false flag that
                // reminderMenuClick uses.
                Tools.ReminderListForm rf = new Tools.ReminderListForm(true);
                rf.MdiParent = this;
                rf.Show();
            }
        }

        private void MainFormFormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs the auto-backup check on every close, including the close that follows a
            // declined warning dialog.
            Utils.CheckAutoBackup();
        }

        private void MDITab_MdiTabAdded(object sender, MdiTabStripTabEventArgs e)
        {
            // While a tab exists the workspace is covered, so its right-click menu is detached.
            // The tab strip starts hidden in the designer.
            mdiClient1.ContextMenuStrip = null;
            mdiTabStrip1.Visible = true;
        }

        private void MDITab_MdiTabRemoved(object sender, MdiTabStripTabEventArgs e)
        {
            // The workspace right-click menu comes back only when the last tab is removed.
            if (mdiTabStrip1.Tabs.Count == 0)
            {
                mdiClient1.ContextMenuStrip = contextStrip1;
                mdiTabStrip1.Visible = false;
            }
            else
            {
                mdiTabStrip1.Visible = true;
            }
        }

        private void siteMenuClick(object sender, EventArgs e)
        {
            try
            {
                // Opens the site through the shell's default handler. Any failure is ignored.
                System.Diagnostics.Process.Start("http://www.software-site.example/");
            }
            catch
            {
            }
        }

        private void hideToolMenuClick(object sender, EventArgs e)
        {
            if (toolStrip1.Visible)
            {
                toolStrip1.Visible = false;
                // The arrow image shows which way the next click will move the toolbar.
                hideToolMenu.Image = Properties.Resources.down_1_16;
            }
            else
            {
                toolStrip1.Visible = true;
                hideToolMenu.Image = Properties.Resources.up_1_16;
            }
        }

        private void clearMenuClick(object sender, EventArgs e)
        {
            // Runs backwards because each call to MdiChildren builds a new array that shrinks as
            // windows close, so indexing from the end stays in range. A child that cancels its
            // close stays open, and the loop moves on.
            for (int i = this.MdiChildren.Length - 1; i >= 0; i--)
            {
                this.MdiChildren[i].Close();
            }
        }

        private void MainFormSizeChanged(object sender, EventArgs e)
        {
            // The menu switches to Flow, which wraps onto more rows, once the summed item widths
            // reach the client width. Otherwise it uses StackWithOverflow.
            int menuWidth = 0;
            foreach (ToolStripItem item in menuStrip1.Items)
            {
                menuWidth += item.Width;
            }
            ToolStripLayoutStyle oldStyle = menuStrip1.LayoutStyle;
            // The conditional already assigns LayoutStyle, so oldStyle, captured earlier, is the
            // only record of the previous style.
            ToolStripLayoutStyle newStyle = menuWidth >= this.ClientSize.Width ? menuStrip1.LayoutStyle = ToolStripLayoutStyle.Flow : menuStrip1.LayoutStyle = ToolStripLayoutStyle.StackWithOverflow;
            if (oldStyle != newStyle)
            {
                menuStrip1.LayoutStyle = newStyle;
                // On a style change the last item moves one slot earlier. With twelve items, index
                // 11 (tabToolMenu) is inserted at 10, ahead of profileMenu2.
                int i = menuStrip1.Items.Count - 1;
                ToolStripItem item = menuStrip1.Items[i];
                menuStrip1.Items.RemoveAt(i);
                menuStrip1.Items.Insert(i - 1, item);
            }
            // The four icon items are removed and added back in an order that depends on the
            // style. This leaves them last either way, so the drop-down menus keep the positions
            // that ApplyMenuPermissions indexes.
            menuStrip1.Items.Remove(hideToolMenu);
            menuStrip1.Items.Remove(siteMenu);
            menuStrip1.Items.Remove(profileMenu2);
            menuStrip1.Items.Remove(tabToolMenu);
            if (menuStrip1.LayoutStyle == ToolStripLayoutStyle.Flow)
            {
                menuStrip1.Items.Add(tabToolMenu);
                menuStrip1.Items.Add(profileMenu2);
                menuStrip1.Items.Add(siteMenu);
                menuStrip1.Items.Add(hideToolMenu);
            }
            else
            {
                menuStrip1.Items.Add(hideToolMenu);
                menuStrip1.Items.Add(siteMenu);
                menuStrip1.Items.Add(profileMenu2);
                menuStrip1.Items.Add(tabToolMenu);
            }
        }

        private void MainFormKeyDown(object sender, KeyEventArgs e)
        {
            // Requires KeyPreview, which the designer sets, so the form sees Ctrl+W before the
            // focused child does.
            if (e.Control && e.KeyCode == Keys.W && this.ActiveMdiChild != null)
            {
                this.ActiveMdiChild.Close();
            }
        }

        private void aboutMenuClick(object sender, EventArgs e)
        {
            // The about, profile and ValdaLor windows open modally, so they never become MDI
            // children. The duplicate check runs, but it cannot find them.
            if (ActivateExistingChild(sender.ToString()))
            {
                About.AboutForm af = new About.AboutForm();
                af.ShowDialog();
            }
        }

        private void profileMenu2Click(object sender, EventArgs e)
        {
            if (ActivateExistingChild(sender.ToString()))
            {
                About.ProfileForm pf = new About.ProfileForm();
                pf.ShowDialog();
            }
        }

        private void historyMenuClick(object sender, EventArgs e)
        {
            if (ActivateExistingChild(sender.ToString()))
            {
                About.HistoryForm hf = new About.HistoryForm();
                hf.MdiParent = this;
                hf.Show();
            }
        }

        private void commentMenuClick(object sender, EventArgs e)
        {
            if (ActivateExistingChild(sender.ToString()))
            {
                About.CommentListForm hf = new About.CommentListForm();
                hf.MdiParent = this;
                hf.Show();
            }
        }

        private void valdalorMenuClick(object sender, EventArgs e)
        {
            if (ActivateExistingChild(sender.ToString()))
            {
                About.ValdaLorForm esf = new About.ValdaLorForm();
                esf.ShowDialog();
            }
        }

        private void manualMenuClick(object sender, EventArgs e)
        {
            if (ActivateExistingChild(sender.ToString()))
            {
                // The file name and the software name are passed to the PDF viewer, which opens as
                // a tab.
                About.PdfForm pf = new About.PdfForm("Manual.pdf", Spec.SoftwareNameFa);
                pf.MdiParent = this;
                pf.Show();
            }
        }

        private void pdfMenuClick(object sender, EventArgs e)
        {
            if (ActivateExistingChild(sender.ToString()))
            {
                About.PdfForm pf = new About.PdfForm("http://www.documents.example/law-1.pdf", "قانون حقوق خانواده از سال 1313 تا اکنون");
                pf.MdiParent = this;
                pf.Show();
            }
        }

        private void extenssionMenuClick(object sender, EventArgs e)
        {
            // Opens the extension dialog with the licence service and the local connection. There
            // is no duplicate check, since the dialog is modal.
            ActivationForm ef = new ActivationForm(ActivationType.Extension, Launcher.Program.LicenseService, DbHelper.LocalConnection);
            ef.ShowDialog();
        }

        private void updateMenuClick(object sender, EventArgs e)
        {
            About.UpdateForm uf = new About.UpdateForm(false);
            uf.ShowDialog();
        }

        private void backupMenuClick(object sender, EventArgs e)
        {
            if (ActivateExistingChild(sender.ToString()))
            {
                Backup.BackupForm bf = new Backup.BackupForm();
                bf.ShowDialog();
            }
        }

        private void restoreMenuClick(object sender, EventArgs e)
        {
            if (ActivateExistingChild(sender.ToString()))
            {
                Backup.RestoreForm bf = new Backup.RestoreForm();
                bf.ShowDialog();
            }
        }

        private void autoBackupMenuClick(object sender, EventArgs e)
        {
            // Opens modally without the duplicate check used for the other backup windows.
            Backup.AutoBackupForm bf = new Backup.AutoBackupForm();
            bf.ShowDialog();
        }

        private void databaseResetMenuClick(object sender, EventArgs e)
        {
            // The handler checks the user itself instead of relying on the menu being hidden.
            // Anyone other than user 1 gets a forbidden-access message, and the same rule holds
            // for optimise and both log reports.
            if (User.CurrentUser.ID != 1)
            {
                MessageBoxFa.Show(Label.DatabaseResetMenu, Label.ForbiddenAccess, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            }
            else
            {
                Backup.DatabaseResetForm dr = new Backup.DatabaseResetForm();
                dr.ShowDialog();
            }
        }

        private void databaseOptimiseMenuClick(object sender, EventArgs e)
        {
            if (User.CurrentUser.ID != 1)
            {
                MessageBoxFa.Show(Label.DbOptimiseMenu, Label.ForbiddenAccess, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            }
            else
            {
                Backup.DatabaseOptimiseForm dr = new Backup.DatabaseOptimiseForm();
                dr.ShowDialog();
            }
        }

        private void logReportMenuClick(object sender, EventArgs e)
        {
            if (User.CurrentUser.ID != 1)
            {
                MessageBoxFa.Show(Label.LogReportMenu, Label.ForbiddenAccess, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            }
            else
            {
                Report.LogReportForm rf = new Report.LogReportForm();
                rf.MdiParent = this;
                rf.Show();
            }
        }

        private void userLogReportMenuClick(object sender, EventArgs e)
        {
            if (User.CurrentUser.ID != 1)
            {
                MessageBoxFa.Show(Label.UserLogReportMenu, Label.ForbiddenAccess, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            }
            else
            {
                Report.UserLogReportForm rf = new Report.UserLogReportForm();
                rf.MdiParent = this;
                rf.Show();
            }
        }

        private void telephoneMenuClick(object sender, EventArgs e)
        {
            // There is no duplicate check here, so each click opens another phone-list tab; the
            // report handlers below behave the same way.
            Tools.TellListForm tlf = new Tools.TellListForm();
            tlf.MdiParent = this;
            tlf.Show();
        }

        private void reminderMenuClick(object sender, EventArgs e)
        {
            if (ActivateExistingChild(sender.ToString()))
            {
                Tools.ReminderListForm rlf = new Tools.ReminderListForm(false);
                rlf.MdiParent = this;
                rlf.Show();
            }
        }

        private void calculatorMenuClick(object sender, EventArgs e)
        {
            try
            {
                // Starts the system calculator. Any failure to start it is ignored.
                System.Diagnostics.Process.Start("calc.exe");
            }
            catch
            {
            }
        }

        private void gameMenuClick(object sender, EventArgs e)
        {
            Tools.GameForm g = new Tools.GameForm();
            g.ShowDialog();
        }

        private void groupMenuClick(object sender, EventArgs e)
        {
            if (ActivateExistingChild(sender.ToString()))
            {
                Framework.GroupListForm g = new Framework.GroupListForm();
                g.MdiParent = this;
                g.Show();
            }
        }

        private void userMenuClick(object sender, EventArgs e)
        {
            if (ActivateExistingChild(sender.ToString()))
            {
                Framework.UserListForm u = new Framework.UserListForm();
                u.MdiParent = this;
                u.Show();
            }
        }

        private void passwordMenuClick(object sender, EventArgs e)
        {
            // The password form receives the current user's ID, so it always opens for the
            // signed-in account.
            Framework.UserPassForm up = new Framework.UserPassForm(User.CurrentUser.ID);
            up.ShowDialog();
        }

        private void restartMenuClick(object sender, EventArgs e)
        {
            // Restart is left entirely to Utils. This form does no cleanup of its own before the
            // call.
            Utils.RestartApp();
        }

        private void exitMenuClick(object sender, EventArgs e)
        {
            // Closing the main form raises FormClosed, which runs the auto-backup check.
            this.Close();
        }

        private void loginMenuClick(object sender, EventArgs e)
        {
            if (ActivateExistingChild(sender.ToString()))
            {
                Management.LoginListForm l = new Management.LoginListForm();
                l.MdiParent = this;
                l.Show();
            }
        }

        private void bankMenuClick(object sender, EventArgs e)
        {
            if (ActivateExistingChild(sender.ToString()))
            {
                Management.AccountListForm a = new Management.AccountListForm();
                a.MdiParent = this;
                a.Show();
            }
        }

        private void secureTextMenu2Click(object sender, EventArgs e)
        {
            if (ActivateExistingChild(sender.ToString()))
            {
                Management.SecureTextListForm s = new Management.SecureTextListForm();
                s.MdiParent = this;
                s.Show();
            }
        }

        private void cryptoMenu2Click(object sender, EventArgs e)
        {
            if (ActivateExistingChild(sender.ToString()))
            {
                Management.CryptoListForm c = new Management.CryptoListForm();
                c.MdiParent = this;
                c.Show();
            }
        }

        private void personalMenu2Click(object sender, EventArgs e)
        {
            if (ActivateExistingChild(sender.ToString()))
            {
                Management.PersonalListForm p = new Management.PersonalListForm();
                p.MdiParent = this;
                p.Show();
            }
        }

        private void otherMenu2Click(object sender, EventArgs e)
        {
            if (ActivateExistingChild(sender.ToString()))
            {
                Management.OtherListForm o = new Management.OtherListForm();
                o.MdiParent = this;
                o.Show();
            }
        }

        private void panelMenu2Click(object sender, EventArgs e)
        {
            if (ActivateExistingChild(sender.ToString()))
            {
                Management.PanelListForm p = new Management.PanelListForm();
                p.MdiParent = this;
                p.Show();
            }
        }

        private void settingsMenuClick(object sender, EventArgs e)
        {
            if (ActivateExistingChild(sender.ToString()))
            {
                // Both the settings menu item and the settings icon open this window, passing 0 as
                // the first argument.
                ValdaLor.Forms.MainSettingsForm msf = new ValdaLor.Forms.MainSettingsForm(0);
                msf.MdiParent = this;
                msf.Show();
            }
        }

        private void loginReportMenuClick(object sender, EventArgs e)
        {
            Report.LoginReportForm rf = new Report.LoginReportForm();
            rf.MdiParent = this;
            rf.Show();
        }

        private void accountReportMenuClick(object sender, EventArgs e)
        {
            Report.AccountReportForm rf = new Report.AccountReportForm();
            rf.MdiParent = this;
            rf.Show();
        }

        private void secureTextReportMenuClick(object sender, EventArgs e)
        {
            Report.SecureTextReportForm rf = new Report.SecureTextReportForm();
            rf.MdiParent = this;
            rf.Show();
        }

        private void cryptoReportMenuClick(object sender, EventArgs e)
        {
            Report.CryptoReportForm rf = new Report.CryptoReportForm();
            rf.MdiParent = this;
            rf.Show();
        }

        private void personalReportMenuClick(object sender, EventArgs e)
        {
            Report.PersonalReportForm rf = new Report.PersonalReportForm();
            rf.MdiParent = this;
            rf.Show();
        }

        private void otherReportMenuClick(object sender, EventArgs e)
        {
            Report.OtherReportForm rf = new Report.OtherReportForm();
            rf.MdiParent = this;
            rf.Show();
        }

        /// <summary>
        /// Disposes the designer container, which owns the notify icon and both context menus,
        /// before disposing the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The Tag strings set on toolbar and context items must stay equal to the
        /// "menu,item" positions that ApplyMenuPermissions derives from the drop-down order.
        /// IsMdiContainer and KeyPreview are relied on by SetBackground and by the Ctrl+W handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.mdiTabStrip1 = new ValdaLor.MdiTabStrip.MdiTabStrip();
            this.tabContextStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tabCloseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.nameStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.sheetStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.userStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.dateStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.holidayStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.gameMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.calculatorMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.loginMenu = new System.Windows.Forms.ToolStripButton();
            this.bankMenu = new System.Windows.Forms.ToolStripButton();
            this.secureTextMenu = new System.Windows.Forms.ToolStripButton();
            this.cryptoMenu = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.otherMenu = new System.Windows.Forms.ToolStripButton();
            this.panelMenu = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.groupMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.userMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.passwordMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.restartMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.loginMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.bankMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.secureTextMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cryptoMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.personalMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.otherMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.reportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.loginReportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.accountReportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.secureTextReportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.cryptoReportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.personalReportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.otherReportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.telephoneMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.reminderMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.dbMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.backupMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.autoBackupMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseOptimiseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseResetMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.logReportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.userLogReportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.manualMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.pdfMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.extenssionMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.updateMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.infoMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.profileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.historyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.commentMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.valdalorMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.hideToolMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.siteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.profileMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabToolMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contextStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.loginContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.bankContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.secureTextContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.cryptoContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.personalContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.otherContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.panelContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.backupContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.mdiTabStrip1)).BeginInit();
            this.tabContextStrip.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.contextStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "هنر نمایان";
            this.notifyIcon1.Visible = true;
            // 
            // mdiTabStrip1
            // 
            this.mdiTabStrip1.ActiveTabFont = new System.Drawing.Font("Tahoma", 8F);
            this.mdiTabStrip1.AllowDrop = true;
            this.mdiTabStrip1.ContextMenuStrip = this.tabContextStrip;
            this.mdiTabStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.mdiTabStrip1.InactiveTabFont = new System.Drawing.Font("Tahoma", 8F);
            this.mdiTabStrip1.Location = new System.Drawing.Point(0, 93);
            this.mdiTabStrip1.MdiNewTabImage = null;
            this.mdiTabStrip1.MdiWindowState = ValdaLor.MdiTabStrip.MdiChildWindowState.Maximized;
            this.mdiTabStrip1.MinimumSize = new System.Drawing.Size(50, 33);
            this.mdiTabStrip1.MouseOverTabFont = new System.Drawing.Font("Tahoma", 8F);
            this.mdiTabStrip1.Name = "mdiTabStrip1";
            this.mdiTabStrip1.NewTabToolTipText = "پنجره جدید";
            this.mdiTabStrip1.Padding = new System.Windows.Forms.Padding(5, 3, 20, 5);
            this.mdiTabStrip1.Size = new System.Drawing.Size(877, 35);
            this.mdiTabStrip1.TabIndex = 9;
            this.mdiTabStrip1.Text = "mdiTabStrip1";
            this.mdiTabStrip1.Visible = false;
            this.mdiTabStrip1.MdiTabAdded += new ValdaLor.MdiTabStrip.MdiTabStrip.MdiTabAddedEventHandler(this.MDITab_MdiTabAdded);
            this.mdiTabStrip1.MdiTabRemoved += new ValdaLor.MdiTabStrip.MdiTabStrip.MdiTabRemovedEventHandler(this.MDITab_MdiTabRemoved);
            // 
            // tabContextStrip
            // 
            this.tabContextStrip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabContextStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tabCloseMenu});
            this.tabContextStrip.Name = "contextMenuStrip1";
            this.tabContextStrip.Size = new System.Drawing.Size(175, 26);
            // 
            // tabCloseMenu
            // 
            this.tabCloseMenu.Image = global::EasyPassword.Properties.Resources.Cancel_16;
            this.tabCloseMenu.Name = "tabCloseMenu";
            this.tabCloseMenu.Size = new System.Drawing.Size(174, 22);
            this.tabCloseMenu.Text = "بستن پنجره های باز";
            this.tabCloseMenu.Click += new System.EventHandler(this.clearMenuClick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nameStatusLabel,
            this.sheetStatusLabel,
            this.toolStripStatusLabel3,
            this.userStatusLabel,
            this.dateStatusLabel,
            this.holidayStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 376);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(877, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // nameStatusLabel
            // 
            this.nameStatusLabel.Name = "nameStatusLabel";
            this.nameStatusLabel.Size = new System.Drawing.Size(38, 17);
            this.nameStatusLabel.Text = "تاریخ : ";
            // 
            // sheetStatusLabel
            // 
            this.sheetStatusLabel.Name = "sheetStatusLabel";
            this.sheetStatusLabel.Size = new System.Drawing.Size(12, 17);
            this.sheetStatusLabel.Text = "|";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(83, 17);
            this.toolStripStatusLabel3.Text = "نام کاربر جاری :";
            this.toolStripStatusLabel3.Visible = false;
            // 
            // userStatusLabel
            // 
            this.userStatusLabel.Name = "userStatusLabel";
            this.userStatusLabel.Size = new System.Drawing.Size(37, 17);
            this.userStatusLabel.Text = "     ";
            // 
            // dateStatusLabel
            // 
            this.dateStatusLabel.ForeColor = System.Drawing.Color.Red;
            this.dateStatusLabel.Name = "dateStatusLabel";
            this.dateStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // holidayStatusLabel
            // 
            this.holidayStatusLabel.Name = "holidayStatusLabel";
            this.holidayStatusLabel.Size = new System.Drawing.Size(775, 17);
            this.holidayStatusLabel.Spring = true;
            this.holidayStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gameMenu
            // 
            this.gameMenu.Image = global::EasyPassword.Properties.Resources.GameClub_16;
            this.gameMenu.Name = "gameMenu";
            this.gameMenu.Size = new System.Drawing.Size(148, 22);
            this.gameMenu.Text = "بازی و سرگرمی";
            this.gameMenu.Click += new System.EventHandler(this.gameMenuClick);
            // 
            // calculatorMenu
            // 
            this.calculatorMenu.Image = global::EasyPassword.Properties.Resources.Calculator_16;
            this.calculatorMenu.Name = "calculatorMenu";
            this.calculatorMenu.Size = new System.Drawing.Size(148, 22);
            this.calculatorMenu.Text = "ماشین حساب";
            this.calculatorMenu.Click += new System.EventHandler(this.calculatorMenuClick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(96, 48);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loginMenu,
            this.bankMenu,
            this.secureTextMenu,
            this.cryptoMenu,
            this.toolStripButton5,
            this.otherMenu,
            this.panelMenu,
            this.toolStripButton4,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(877, 69);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // loginMenu
            // 
            this.loginMenu.Image = global::EasyPassword.Properties.Resources.Login_48;
            this.loginMenu.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.loginMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.loginMenu.Name = "loginMenu";
            this.loginMenu.Size = new System.Drawing.Size(59, 66);
            this.loginMenu.Tag = "2,1";
            this.loginMenu.Text = "ورود";
            this.loginMenu.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.loginMenu.Click += new System.EventHandler(this.loginMenuClick);
            // 
            // bankMenu
            // 
            this.bankMenu.Image = global::EasyPassword.Properties.Resources.Bank_48;
            this.bankMenu.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bankMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bankMenu.Name = "bankMenu";
            this.bankMenu.Size = new System.Drawing.Size(78, 66);
            this.bankMenu.Tag = "2,2";
            this.bankMenu.Text = "حساب بانکی";
            this.bankMenu.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bankMenu.Click += new System.EventHandler(this.bankMenuClick);
            // 
            // secureTextMenu
            // 
            this.secureTextMenu.Image = global::EasyPassword.Properties.Resources.SecureText_48;
            this.secureTextMenu.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.secureTextMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.secureTextMenu.Name = "secureTextMenu";
            this.secureTextMenu.Size = new System.Drawing.Size(52, 66);
            this.secureTextMenu.Tag = "2,3";
            this.secureTextMenu.Text = "متن رمز";
            this.secureTextMenu.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.secureTextMenu.Click += new System.EventHandler(this.secureTextMenu2Click);
            // 
            // cryptoMenu
            // 
            this.cryptoMenu.Image = global::EasyPassword.Properties.Resources.Coin_48;
            this.cryptoMenu.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cryptoMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cryptoMenu.Name = "cryptoMenu";
            this.cryptoMenu.Size = new System.Drawing.Size(63, 66);
            this.cryptoMenu.Tag = "2,4";
            this.cryptoMenu.Text = "رمز رمزنگاری";
            this.cryptoMenu.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cryptoMenu.Click += new System.EventHandler(this.cryptoMenu2Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Image = global::EasyPassword.Properties.Resources.Person_48;
            this.toolStripButton5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(52, 66);
            this.toolStripButton5.Tag = "2,5";
            this.toolStripButton5.Text = "شخصی";
            this.toolStripButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton5.Click += new System.EventHandler(this.personalMenu2Click);
            // 
            // otherMenu
            // 
            this.otherMenu.Image = global::EasyPassword.Properties.Resources.Text_48;
            this.otherMenu.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.otherMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.otherMenu.Name = "otherMenu";
            this.otherMenu.Size = new System.Drawing.Size(76, 66);
            this.otherMenu.Tag = "2,6";
            this.otherMenu.Text = "سایر اطلاعات";
            this.otherMenu.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.otherMenu.Click += new System.EventHandler(this.otherMenu2Click);
            // 
            // panelMenu
            // 
            this.panelMenu.Image = global::EasyPassword.Properties.Resources.Panel_48;
            this.panelMenu.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.panelMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(67, 66);
            this.panelMenu.Tag = "2,7";
            this.panelMenu.Text = "پنل ورود به سایت";
            this.panelMenu.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.panelMenu.Click += new System.EventHandler(this.panelMenu2Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Image = global::EasyPassword.Properties.Resources.Database_48;
            this.toolStripButton4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(76, 66);
            this.toolStripButton4.Tag = "6,1";
            this.toolStripButton4.Text = "پشتیبان گیری";
            this.toolStripButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton4.Click += new System.EventHandler(this.backupMenuClick);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::EasyPassword.Properties.Resources.Pay_48;
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(104, 66);
            this.toolStripButton1.Tag = "7,3";
            this.toolStripButton1.Text = "افزایش اعتبار نرم افزار";
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton1.Click += new System.EventHandler(this.extenssionMenuClick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.viewMenu,
            this.settingsMenu,
            this.reportMenu,
            this.toolMenu,
            this.dbMenu,
            this.helpMenu,
            this.infoMenu,
            this.hideToolMenu,
            this.siteMenu,
            this.profileMenu2,
            this.tabToolMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(877, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.groupMenu,
            this.userMenu,
            this.passwordMenu,
            this.restartMenu,
            this.exitMenu});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new System.Drawing.Size(50, 20);
            this.fileMenu.Text = "فایل";
            // 
            // groupMenu
            // 
            this.groupMenu.Image = global::EasyPassword.Properties.Resources.Section_16;
            this.groupMenu.Name = "groupMenu";
            this.groupMenu.Size = new System.Drawing.Size(165, 22);
            this.groupMenu.Text = "مدیریت کاربر گروه";
            this.groupMenu.Click += new System.EventHandler(this.groupMenuClick);
            // 
            // userMenu
            // 
            this.userMenu.Image = global::EasyPassword.Properties.Resources.PersonBlue_16;
            this.userMenu.Name = "userMenu";
            this.userMenu.Size = new System.Drawing.Size(165, 22);
            this.userMenu.Text = "مدیریت کاربران";
            this.userMenu.Click += new System.EventHandler(this.userMenuClick);
            // 
            // passwordMenu
            // 
            this.passwordMenu.Name = "passwordMenu";
            this.passwordMenu.Size = new System.Drawing.Size(165, 22);
            this.passwordMenu.Text = "تغییر گذرواژه";
            this.passwordMenu.Click += new System.EventHandler(this.passwordMenuClick);
            // 
            // restartMenu
            // 
            this.restartMenu.Name = "restartMenu";
            this.restartMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F3)));
            this.restartMenu.Size = new System.Drawing.Size(165, 22);
            this.restartMenu.Text = "اجرای مجدد نرم افزار";
            this.restartMenu.Click += new System.EventHandler(this.restartMenuClick);
            // 
            // exitMenu
            // 
            this.exitMenu.Image = global::EasyPassword.Properties.Resources.Exit_16;
            this.exitMenu.Name = "exitMenu";
            this.exitMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.exitMenu.Size = new System.Drawing.Size(165, 22);
            this.exitMenu.Text = "خروج";
            this.exitMenu.Click += new System.EventHandler(this.exitMenuClick);
            // 
            // viewMenu
            // 
            this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loginMenu2,
            this.bankMenu2,
            this.secureTextMenu2,
            this.cryptoMenu2,
            this.personalMenu2,
            this.otherMenu2,
            this.panelMenu2});
            this.viewMenu.Name = "viewMenu";
            this.viewMenu.Size = new System.Drawing.Size(56, 20);
            this.viewMenu.Text = "نمایش";
            // 
            // loginMenu2
            // 
            this.loginMenu2.Image = global::EasyPassword.Properties.Resources.Login_16;
            this.loginMenu2.Name = "loginMenu2";
            this.loginMenu2.Size = new System.Drawing.Size(180, 22);
            this.loginMenu2.Text = "ورود";
            this.loginMenu2.Click += new System.EventHandler(this.loginMenuClick);
            // 
            // bankMenu2
            // 
            this.bankMenu2.Image = global::EasyPassword.Properties.Resources.Bank_16;
            this.bankMenu2.Name = "bankMenu2";
            this.bankMenu2.Size = new System.Drawing.Size(180, 22);
            this.bankMenu2.Text = "حساب بانکی";
            this.bankMenu2.Click += new System.EventHandler(this.bankMenuClick);
            // 
            // secureTextMenu2
            // 
            this.secureTextMenu2.Image = global::EasyPassword.Properties.Resources.SecureText_16;
            this.secureTextMenu2.Name = "secureTextMenu2";
            this.secureTextMenu2.Size = new System.Drawing.Size(180, 22);
            this.secureTextMenu2.Text = "متن رمز";
            this.secureTextMenu2.Click += new System.EventHandler(this.secureTextMenu2Click);
            // 
            // cryptoMenu2
            // 
            this.cryptoMenu2.Image = global::EasyPassword.Properties.Resources.Coin_16;
            this.cryptoMenu2.Name = "cryptoMenu2";
            this.cryptoMenu2.Size = new System.Drawing.Size(180, 22);
            this.cryptoMenu2.Text = "رمز رمزنگاری";
            this.cryptoMenu2.Click += new System.EventHandler(this.cryptoMenu2Click);
            // 
            // personalMenu2
            // 
            this.personalMenu2.Image = global::EasyPassword.Properties.Resources.Person_16;
            this.personalMenu2.Name = "personalMenu2";
            this.personalMenu2.Size = new System.Drawing.Size(180, 22);
            this.personalMenu2.Text = "شخصی";
            this.personalMenu2.Click += new System.EventHandler(this.personalMenu2Click);
            // 
            // otherMenu2
            // 
            this.otherMenu2.Image = global::EasyPassword.Properties.Resources.Text_16;
            this.otherMenu2.Name = "otherMenu2";
            this.otherMenu2.Size = new System.Drawing.Size(180, 22);
            this.otherMenu2.Text = "سایر اطلاعات";
            this.otherMenu2.Click += new System.EventHandler(this.otherMenu2Click);
            // 
            // panelMenu2
            // 
            this.panelMenu2.Image = global::EasyPassword.Properties.Resources.Panel_16;
            this.panelMenu2.Name = "panelMenu2";
            this.panelMenu2.Size = new System.Drawing.Size(180, 22);
            this.panelMenu2.Text = "پنل ورود به سایت";
            this.panelMenu2.Click += new System.EventHandler(this.panelMenu2Click);
            // 
            // settingsMenu
            // 
            this.settingsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsMenu2});
            this.settingsMenu.Name = "settingsMenu";
            this.settingsMenu.Size = new System.Drawing.Size(59, 20);
            this.settingsMenu.Text = "تنظیمات";
            // 
            // settingsMenu2
            // 
            this.settingsMenu2.Image = global::EasyPassword.Properties.Resources.Settings_16;
            this.settingsMenu2.Name = "settingsMenu2";
            this.settingsMenu2.Size = new System.Drawing.Size(158, 22);
            this.settingsMenu2.Text = "تنظیمات نرم افزار";
            this.settingsMenu2.Click += new System.EventHandler(this.settingsMenuClick);
            // 
            // reportMenu
            // 
            this.reportMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loginReportMenu,
            this.accountReportMenu,
            this.secureTextReportMenu,
            this.cryptoReportMenu,
            this.personalReportMenu,
            this.otherReportMenu});
            this.reportMenu.Name = "reportMenu";
            this.reportMenu.Size = new System.Drawing.Size(63, 20);
            this.reportMenu.Text = "گزارشات";
            // 
            // loginReportMenu
            // 
            this.loginReportMenu.Image = global::EasyPassword.Properties.Resources.Report_16;
            this.loginReportMenu.Name = "loginReportMenu";
            this.loginReportMenu.Size = new System.Drawing.Size(206, 22);
            this.loginReportMenu.Text = "گزارش ورود به سایت ها";
            this.loginReportMenu.Click += new System.EventHandler(this.loginReportMenuClick);
            // 
            // accountReportMenu
            // 
            this.accountReportMenu.Name = "accountReportMenu";
            this.accountReportMenu.Size = new System.Drawing.Size(206, 22);
            this.accountReportMenu.Text = "گزارش حساب های بانکی";
            this.accountReportMenu.Click += new System.EventHandler(this.accountReportMenuClick);
            // 
            // secureTextReportMenu
            // 
            this.secureTextReportMenu.Name = "secureTextReportMenu";
            this.secureTextReportMenu.Size = new System.Drawing.Size(206, 22);
            this.secureTextReportMenu.Text = "گزارش متن رمز";
            this.secureTextReportMenu.Click += new System.EventHandler(this.secureTextReportMenuClick);
            // 
            // cryptoReportMenu
            // 
            this.cryptoReportMenu.Name = "cryptoReportMenu";
            this.cryptoReportMenu.Size = new System.Drawing.Size(206, 22);
            this.cryptoReportMenu.Text = "گزارش رمزهای رمزنگاری";
            this.cryptoReportMenu.Click += new System.EventHandler(this.cryptoReportMenuClick);
            // 
            // personalReportMenu
            // 
            this.personalReportMenu.Name = "personalReportMenu";
            this.personalReportMenu.Size = new System.Drawing.Size(206, 22);
            this.personalReportMenu.Text = "گزارش اطلاعات شخصی";
            this.personalReportMenu.Click += new System.EventHandler(this.personalReportMenuClick);
            // 
            // otherReportMenu
            // 
            this.otherReportMenu.Name = "otherReportMenu";
            this.otherReportMenu.Size = new System.Drawing.Size(206, 22);
            this.otherReportMenu.Text = "گزارش سایر اطلاعات";
            this.otherReportMenu.Click += new System.EventHandler(this.otherReportMenuClick);
            // 
            // toolMenu
            // 
            this.toolMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.telephoneMenu,
            this.reminderMenu,
            this.calculatorMenu,
            this.gameMenu});
            this.toolMenu.Name = "toolMenu";
            this.toolMenu.Size = new System.Drawing.Size(55, 20);
            this.toolMenu.Text = "ابزار";
            // 
            // telephoneMenu
            // 
            this.telephoneMenu.Image = global::EasyPassword.Properties.Resources.Phone_16;
            this.telephoneMenu.Name = "telephoneMenu";
            this.telephoneMenu.Size = new System.Drawing.Size(148, 22);
            this.telephoneMenu.Text = "تلفن و نشانی";
            this.telephoneMenu.Click += new System.EventHandler(this.telephoneMenuClick);
            // 
            // reminderMenu
            // 
            this.reminderMenu.Image = global::EasyPassword.Properties.Resources.Reminder_16;
            this.reminderMenu.Name = "reminderMenu";
            this.reminderMenu.Size = new System.Drawing.Size(148, 22);
            this.reminderMenu.Text = "یادآوری امور";
            this.reminderMenu.Click += new System.EventHandler(this.reminderMenuClick);
            // 
            // dbMenu
            // 
            this.dbMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backupMenu,
            this.restoreMenu,
            this.autoBackupMenu,
            this.databaseOptimiseMenu,
            this.databaseResetMenu,
            this.logReportMenu,
            this.userLogReportMenu});
            this.dbMenu.Name = "dbMenu";
            this.dbMenu.Size = new System.Drawing.Size(66, 20);
            this.dbMenu.Text = "بانک";
            // 
            // backupMenu
            // 
            this.backupMenu.Image = global::EasyPassword.Properties.Resources.Database_16;
            this.backupMenu.Name = "backupMenu";
            this.backupMenu.Size = new System.Drawing.Size(195, 22);
            this.backupMenu.Text = "پشتیبان گیری";
            this.backupMenu.Click += new System.EventHandler(this.backupMenuClick);
            // 
            // restoreMenu
            // 
            this.restoreMenu.Name = "restoreMenu";
            this.restoreMenu.Size = new System.Drawing.Size(195, 22);
            this.restoreMenu.Text = "بازگردانی فایل پشتیبان";
            this.restoreMenu.Click += new System.EventHandler(this.restoreMenuClick);
            // 
            // autoBackupMenu
            // 
            this.autoBackupMenu.Name = "autoBackupMenu";
            this.autoBackupMenu.Size = new System.Drawing.Size(195, 22);
            this.autoBackupMenu.Text = "تنظیمات پشتیبان گیری خودکار";
            this.autoBackupMenu.Click += new System.EventHandler(this.autoBackupMenuClick);
            // 
            // databaseOptimiseMenu
            // 
            this.databaseOptimiseMenu.Name = "databaseOptimiseMenu";
            this.databaseOptimiseMenu.Size = new System.Drawing.Size(195, 22);
            this.databaseOptimiseMenu.Text = "فشـرده سازی بانک";
            this.databaseOptimiseMenu.Click += new System.EventHandler(this.databaseOptimiseMenuClick);
            // 
            // databaseResetMenu
            // 
            this.databaseResetMenu.Name = "databaseResetMenu";
            this.databaseResetMenu.Size = new System.Drawing.Size(195, 22);
            this.databaseResetMenu.Text = "شروع نوین بانک اطلاعاتی";
            this.databaseResetMenu.Click += new System.EventHandler(this.databaseResetMenuClick);
            // 
            // logReportMenu
            // 
            this.logReportMenu.Image = global::EasyPassword.Properties.Resources.Report_16;
            this.logReportMenu.Name = "logReportMenu";
            this.logReportMenu.Size = new System.Drawing.Size(195, 22);
            this.logReportMenu.Text = "گزارش موارد حذف شده";
            this.logReportMenu.Click += new System.EventHandler(this.logReportMenuClick);
            // 
            // userLogReportMenu
            // 
            this.userLogReportMenu.Name = "userLogReportMenu";
            this.userLogReportMenu.Size = new System.Drawing.Size(195, 22);
            this.userLogReportMenu.Text = "گزارش ثبت های کاربران";
            this.userLogReportMenu.Click += new System.EventHandler(this.userLogReportMenuClick);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manualMenu,
            this.pdfMenu,
            this.extenssionMenu,
            this.updateMenu});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(49, 20);
            this.helpMenu.Text = "راهنمایی";
            // 
            // manualMenu
            // 
            this.manualMenu.Image = global::EasyPassword.Properties.Resources.Pdf_16;
            this.manualMenu.Name = "manualMenu";
            this.manualMenu.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.manualMenu.Size = new System.Drawing.Size(210, 22);
            this.manualMenu.Text = "راهنمای نرم افزار";
            this.manualMenu.Click += new System.EventHandler(this.manualMenuClick);
            // 
            // pdfMenu
            // 
            this.pdfMenu.Name = "pdfMenu";
            this.pdfMenu.Size = new System.Drawing.Size(210, 22);
            this.pdfMenu.Text = "قوانبن مدنی و خانواده";
            this.pdfMenu.Click += new System.EventHandler(this.pdfMenuClick);
            // 
            // extenssionMenu
            // 
            this.extenssionMenu.Name = "extenssionMenu";
            this.extenssionMenu.Size = new System.Drawing.Size(210, 22);
            this.extenssionMenu.Text = "افزایش اعتبار نرم افزار";
            this.extenssionMenu.Click += new System.EventHandler(this.extenssionMenuClick);
            // 
            // updateMenu
            // 
            this.updateMenu.Image = global::EasyPassword.Properties.Resources.Update_16;
            this.updateMenu.Name = "updateMenu";
            this.updateMenu.Size = new System.Drawing.Size(210, 22);
            this.updateMenu.Text = "بروزرسانی نرم افزار";
            this.updateMenu.Click += new System.EventHandler(this.updateMenuClick);
            // 
            // infoMenu
            // 
            this.infoMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutMenu,
            this.profileMenu,
            this.historyMenu,
            this.commentMenu,
            this.valdalorMenu});
            this.infoMenu.Name = "infoMenu";
            this.infoMenu.Size = new System.Drawing.Size(60, 20);
            this.infoMenu.Text = "درباره";
            // 
            // aboutMenu
            // 
            this.aboutMenu.Image = global::EasyPassword.Properties.Resources.Password_16;
            this.aboutMenu.Name = "aboutMenu";
            this.aboutMenu.Size = new System.Drawing.Size(183, 22);
            this.aboutMenu.Text = "درباره نرم افزار";
            this.aboutMenu.Click += new System.EventHandler(this.aboutMenuClick);
            // 
            // profileMenu
            // 
            this.profileMenu.Name = "profileMenu";
            this.profileMenu.Size = new System.Drawing.Size(183, 22);
            this.profileMenu.Text = "پروفایل مشترکین";
            this.profileMenu.Click += new System.EventHandler(this.profileMenu2Click);
            // 
            // historyMenu
            // 
            this.historyMenu.Name = "historyMenu";
            this.historyMenu.Size = new System.Drawing.Size(183, 22);
            this.historyMenu.Text = "تاریخچه مشترکین";
            this.historyMenu.Click += new System.EventHandler(this.historyMenuClick);
            // 
            // commentMenu
            // 
            this.commentMenu.Name = "commentMenu";
            this.commentMenu.Size = new System.Drawing.Size(183, 22);
            this.commentMenu.Text = "اظهارنظر مشترکین";
            this.commentMenu.Click += new System.EventHandler(this.commentMenuClick);
            // 
            // valdalorMenu
            // 
            this.valdalorMenu.Image = global::EasyPassword.Properties.Resources.ValdaLor_16;
            this.valdalorMenu.Name = "valdalorMenu";
            this.valdalorMenu.Size = new System.Drawing.Size(183, 22);
            this.valdalorMenu.Text = "درباره ایزی سافت";
            this.valdalorMenu.Click += new System.EventHandler(this.valdalorMenuClick);
            // 
            // hideToolMenu
            // 
            this.hideToolMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.hideToolMenu.Image = global::EasyPassword.Properties.Resources.up_1_16;
            this.hideToolMenu.Name = "hideToolMenu";
            this.hideToolMenu.Size = new System.Drawing.Size(28, 20);
            this.hideToolMenu.Click += new System.EventHandler(this.hideToolMenuClick);
            // 
            // siteMenu
            // 
            this.siteMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.siteMenu.Image = global::EasyPassword.Properties.Resources.SiteBlue_16;
            this.siteMenu.Name = "siteMenu";
            this.siteMenu.Size = new System.Drawing.Size(28, 20);
            this.siteMenu.ToolTipText = "وب سایت ایزی سافت";
            this.siteMenu.Click += new System.EventHandler(this.siteMenuClick);
            // 
            // profileMenu2
            // 
            this.profileMenu2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.profileMenu2.Image = global::EasyPassword.Properties.Resources.ProfileBlue_16;
            this.profileMenu2.Name = "profileMenu2";
            this.profileMenu2.Size = new System.Drawing.Size(28, 20);
            this.profileMenu2.ToolTipText = "پروفایل مشترکین";
            this.profileMenu2.Click += new System.EventHandler(this.profileMenu2Click);
            // 
            // tabToolMenu
            // 
            this.tabToolMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tabToolMenu.Image = global::EasyPassword.Properties.Resources.Settings_16;
            this.tabToolMenu.Name = "tabToolMenu";
            this.tabToolMenu.Size = new System.Drawing.Size(28, 20);
            this.tabToolMenu.ToolTipText = "نمایش ابزارها";
            this.tabToolMenu.Click += new System.EventHandler(this.settingsMenuClick);
            // 
            // contextStrip1
            // 
            this.contextStrip1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.contextStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loginContextMenu,
            this.bankContextMenu,
            this.secureTextContextMenu,
            this.cryptoContextMenu,
            this.personalContextMenu,
            this.otherContextMenu,
            this.panelContextMenu,
            this.backupContextMenu});
            this.contextStrip1.Name = "contextMenuStrip2";
            this.contextStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextStrip1.Size = new System.Drawing.Size(181, 202);
            // 
            // loginContextMenu
            // 
            this.loginContextMenu.Image = global::EasyPassword.Properties.Resources.Login_16;
            this.loginContextMenu.Name = "loginContextMenu";
            this.loginContextMenu.Size = new System.Drawing.Size(169, 22);
            this.loginContextMenu.Tag = "2,1";
            this.loginContextMenu.Text = "ورود";
            this.loginContextMenu.Click += new System.EventHandler(this.loginMenuClick);
            // 
            // bankContextMenu
            // 
            this.bankContextMenu.Image = global::EasyPassword.Properties.Resources.Bank_16;
            this.bankContextMenu.Name = "bankContextMenu";
            this.bankContextMenu.Size = new System.Drawing.Size(169, 22);
            this.bankContextMenu.Tag = "2,2";
            this.bankContextMenu.Text = "حساب بانکی";
            this.bankContextMenu.Click += new System.EventHandler(this.bankMenuClick);
            // 
            // secureTextContextMenu
            // 
            this.secureTextContextMenu.Image = global::EasyPassword.Properties.Resources.SecureText_16;
            this.secureTextContextMenu.Name = "secureTextContextMenu";
            this.secureTextContextMenu.Size = new System.Drawing.Size(169, 22);
            this.secureTextContextMenu.Tag = "2,3";
            this.secureTextContextMenu.Text = "متن رمز";
            this.secureTextContextMenu.Click += new System.EventHandler(this.secureTextMenu2Click);
            // 
            // cryptoContextMenu
            // 
            this.cryptoContextMenu.Image = global::EasyPassword.Properties.Resources.Coin_16;
            this.cryptoContextMenu.Name = "cryptoContextMenu";
            this.cryptoContextMenu.Size = new System.Drawing.Size(180, 22);
            this.cryptoContextMenu.Tag = "2,4";
            this.cryptoContextMenu.Text = "رمز رمزنگاری";
            this.cryptoContextMenu.Click += new System.EventHandler(this.cryptoMenu2Click);
            // 
            // personalContextMenu
            // 
            this.personalContextMenu.Image = global::EasyPassword.Properties.Resources.Person_16;
            this.personalContextMenu.Name = "personalContextMenu";
            this.personalContextMenu.Size = new System.Drawing.Size(169, 22);
            this.personalContextMenu.Tag = "2,5";
            this.personalContextMenu.Text = "شخصی";
            this.personalContextMenu.Click += new System.EventHandler(this.personalMenu2Click);
            // 
            // otherContextMenu
            // 
            this.otherContextMenu.Image = global::EasyPassword.Properties.Resources.Text_16;
            this.otherContextMenu.Name = "otherContextMenu";
            this.otherContextMenu.Size = new System.Drawing.Size(180, 22);
            this.otherContextMenu.Tag = "2,6";
            this.otherContextMenu.Text = "سایر اطلاعات";
            this.otherContextMenu.Click += new System.EventHandler(this.otherMenu2Click);
            // 
            // panelContextMenu
            // 
            this.panelContextMenu.Image = global::EasyPassword.Properties.Resources.Panel_16;
            this.panelContextMenu.Name = "panelContextMenu";
            this.panelContextMenu.Size = new System.Drawing.Size(180, 22);
            this.panelContextMenu.Tag = "2,7";
            this.panelContextMenu.Text = "پنل ورود به سایت";
            this.panelContextMenu.Click += new System.EventHandler(this.panelMenu2Click);
            // 
            // backupContextMenu
            // 
            this.backupContextMenu.Image = global::EasyPassword.Properties.Resources.Database_16;
            this.backupContextMenu.Name = "backupContextMenu";
            this.backupContextMenu.Size = new System.Drawing.Size(169, 22);
            this.backupContextMenu.Tag = "6,1";
            this.backupContextMenu.Text = "پشتیبان گیری";
            this.backupContextMenu.Click += new System.EventHandler(this.backupMenuClick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(877, 398);
            this.Controls.Add(this.mdiTabStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.ShowInTaskbar = true;
            this.Text = "ساختار بانک اطلاعاتی";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainFormFormClosed);
            this.Load += new System.EventHandler(this.MainFormLoad);
            this.SizeChanged += new System.EventHandler(this.MainFormSizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainFormKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.mdiTabStrip1)).EndInit();
            this.tabContextStrip.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
