/*
 * Lists users in an object list view and opens UserAddForm to add or edit one. FillMethod reloads
 * all users from User.GetList and puts the count in the status bar. It runs again after each
 * dialog closed with OK and after each confirmed delete. Before deleting, the form asks
 * User.GetHasError and goes on only when that returns an empty message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;
using EasyPassword.Properties;

namespace EasyPassword.Framework
{
    /// <summary>
    /// The user management window (MainForm.userMenuClick), an MDI child. Its caption is the menu
    /// item's text, which MainForm.ActivateExistingChild matches against. Users are added and
    /// edited in UserAddForm, with the menu items hidden from them.
    /// </summary>
    public class UserListForm : ListForm
    {
        private List<User> users;

        private ToolStrip toolStrip1;
        private ToolStripButton addButton;
        private ToolStripButton modifyButton;
        private ToolStripButton deleteButton;
        private OLVColumn userNameColumn;
        private OLVColumn firstNameColumn;
        private OLVColumn lastNameColumn;

        public UserListForm()
        {
            InitializeComponent();
            // The typed wrapper generates aspect getters for User, which the columns' AspectName
            // values read.
            new TypedObjectListView<User>(listView1).GenerateAspectGetters();
            Init(this);
        }

        protected override void FillMethod()
        {
            users = User.GetList();
            listView1.SetObjects(users);
            // The count is shown in display digits from the shared helper.
            statusCount.Text = Formatting.PersianCalendarHelper.FormatNumberForDisplay(users.Count.ToString());
        }

        protected override void ControlsEnable(bool en)
        {
            modifyButton.Enabled = deleteButton.Enabled = en;
        }

        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            if (!addButton.Enabled) return;
            if (new UserAddForm(0).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            if (!modifyButton.Enabled) return;
            // The id of the first selected row is passed, so the dialog loads that user;
            // modifyButton is switched on only through ControlsEnable.
            if (new UserAddForm(((User)listView1.SelectedObjects[0]).ID).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (!deleteButton.Enabled) return;
            int id = ((User)listView1.SelectedObjects[0]).ID;
            // GetHasError names why the user cannot go (the administrator, user 1, never can).
            string error = User.GetHasError(id);
            // Any non-empty text is shown as it is and the delete stops.
            if (error != "")
            {
                MessageBoxFa.Show(error, "حذف کاربر", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            if (MessageBoxFa.Show(Resources.SureMsg, "حذف کاربر", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
            {
                User.Delete(id, false);
                // The user name for the log is read from the selection before FillMethod replaces
                // the list's objects.
                Log.InsertDelete("کاربر", ((User)listView1.SelectedObjects[0]).UserName, id);
                FillMethod();
            }
        }

        private void UserListForm_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyDown(e);
        }

        private void InitializeComponent()
        {
            toolStrip1 = new ToolStrip();
            addButton = new ToolStripButton();
            modifyButton = new ToolStripButton();
            deleteButton = new ToolStripButton();
            userNameColumn = new OLVColumn();
            firstNameColumn = new OLVColumn();
            lastNameColumn = new OLVColumn();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(listView1)).BeginInit();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // panel1
            panel1.AutoSize = true;
            panel1.Controls.Add(toolStrip1);
            panel1.Size = new Size(800, 69);
            // listView1
            listView1.AllColumns.Add(userNameColumn);
            listView1.AllColumns.Add(firstNameColumn);
            listView1.AllColumns.Add(lastNameColumn);
            listView1.Columns.AddRange(new ColumnHeader[] { userNameColumn, firstNameColumn, lastNameColumn });
            // toolStrip1
            toolStrip1.ImageScalingSize = new Size(24, 24);
            toolStrip1.Items.AddRange(new ToolStripItem[] { addButton, modifyButton, deleteButton });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(800, 69);
            toolStrip1.TabIndex = 0;
            // addButton
            addButton.Image = Resources.UserAdd_48;
            addButton.ImageScaling = ToolStripItemImageScaling.None;
            addButton.ImageTransparentColor = Color.Magenta;
            addButton.Name = "addButton";
            addButton.Size = new Size(52, 66);
            addButton.Text = "جدید";
            addButton.TextImageRelation = TextImageRelation.ImageAboveText;
            addButton.ToolTipText = "کاربر جدید (Ctrl+N)";
            addButton.Click += btnAdd_Click;
            // modifyButton
            modifyButton.Enabled = false;
            modifyButton.Image = Resources.UserEdit_48;
            modifyButton.ImageScaling = ToolStripItemImageScaling.None;
            modifyButton.ImageTransparentColor = Color.Magenta;
            modifyButton.Name = "modifyButton";
            modifyButton.Size = new Size(52, 66);
            modifyButton.Text = "ویرایش";
            modifyButton.TextImageRelation = TextImageRelation.ImageAboveText;
            modifyButton.ToolTipText = "ویرایش کاربر (Ctrl+E)";
            modifyButton.Click += btnEdit_Click;
            // deleteButton
            deleteButton.Enabled = false;
            deleteButton.Image = Resources.UserDelete_48;
            deleteButton.ImageScaling = ToolStripItemImageScaling.None;
            deleteButton.ImageTransparentColor = Color.Magenta;
            deleteButton.Name = "deleteButton";
            deleteButton.Size = new Size(52, 66);
            deleteButton.Text = "حذف";
            deleteButton.TextImageRelation = TextImageRelation.ImageAboveText;
            deleteButton.ToolTipText = "حذف کاربر (Ctrl+D)";
            deleteButton.Click += btnDelete_Click;
            // userNameColumn
            userNameColumn.AspectName = "UserName";
            userNameColumn.Text = "نام کاربری";
            userNameColumn.Width = 150;
            // firstNameColumn
            firstNameColumn.AspectName = "FirstName";
            firstNameColumn.Text = "نام";
            firstNameColumn.Width = 150;
            // lastNameColumn
            lastNameColumn.AspectName = "LastName";
            lastNameColumn.Text = "نام خانوادگی";
            lastNameColumn.Width = 200;
            // UserListForm
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 500);
            Name = "UserListForm";
            RightToLeft = RightToLeft.Yes;
            Text = "مدیریت کاربران";
            KeyDown += UserListForm_KeyDown;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(listView1)).EndInit();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
