/*
 * The user must press the button and then answer Yes before anything changes. The copy is made
 * first so its path can be reported afterwards. A connection is then opened, each table in
 * RecordTables is emptied with one Delete statement in array order, and the connection is closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataAccess;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyPassword.Backup
{
    /// <summary>
    /// The database reset window (administrator only), shown modally. After the user confirms, a
    /// safety copy is kept with Utils.CopyDB and the record tables are emptied; the users, the
    /// licence, the settings and the logs stay, so the program starts and the users log in as before.
    /// </summary>
    public class DatabaseResetForm : LocalForm
    {
        /// <summary>
        /// The entries of the six kinds, their groups, the phone book and the reminders.
        /// </summary>
        private static readonly string[] RecordTables = { "DBLOGIN", "account", "item", "DESC_Text", "People", "PersonalEAV", "Others", "Groups", "Tell", "Reminder" };

        private Label label1;

        private Button bOK;

        private Button bCancel;

        public DatabaseResetForm()
        {
            InitializeComponent();
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes leaves both the database and the window as they were.
            if (MessageBoxFa.Show("همه اطلاعات ثبت شده حذف می شود. آیا مطمئن هستید؟", Text, MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
            {
                return;
            }
            // The copy is taken before any delete. The window's title, with a leading space, is
            // passed along with the Manual type.
            string path = Utils.CopyDB(Utils.CopyDBTypes.Manual, " " + Text);
            Utils.OpenConnection();
            // The tables are emptied one at a time with no transaction in this code. An exception
            // part-way through leaves the earlier tables empty and the later ones full, but the
            // copy made above still holds all of them.
            foreach (string table in RecordTables)
            {
                // The table names come only from the fixed array and are bracketed so each is read
                // as one identifier.
                DbHelper.ExecuteCommand("Delete From [" + table + "]");
            }
            DbHelper.ServerConnection.Close();
            MessageBoxFa.Show("بانک اطلاعاتی از نو آغاز شد. نسخه پیشین در این مسیر نگهداری می شود:\n" + path, Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            // This is reached only after every Delete has run and the connection is closed.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            bOK = new Button();
            bCancel = new Button();
            SuspendLayout();
            label1.Location = new Point(12, 12);
            label1.Name = "label1";
            label1.Size = new Size(360, 60);
            label1.TabIndex = 0;
            label1.Text = "همه اطلاعات ثبت شده حذف می شود و بانک اطلاعاتی از نو آغاز می شود. کاربران و تنظیمات می مانند.";
            bOK.Location = new Point(166, 84);
            bOK.Name = "bOK";
            bOK.Size = new Size(100, 23);
            bOK.TabIndex = 1;
            bOK.Text = "شروع نوین";
            bOK.UseVisualStyleBackColor = true;
            bOK.Click += new EventHandler(bOK_Click);
            bCancel.DialogResult = DialogResult.Cancel;
            bCancel.Location = new Point(272, 84);
            bCancel.Name = "bCancel";
            bCancel.Size = new Size(100, 23);
            bCancel.TabIndex = 2;
            bCancel.Text = "انصراف";
            bCancel.UseVisualStyleBackColor = true;
            AcceptButton = bOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = bCancel;
            ClientSize = new Size(384, 119);
            Controls.Add(bCancel);
            Controls.Add(bOK);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DatabaseResetForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "شروع نوین بانک اطلاعاتی";
            ResumeLayout(false);
        }
    }
}
