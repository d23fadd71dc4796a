/*
 * Each action creates a new ProductWebService, calls it with Spec.ProductID and passes the
 * returned string to FillList, which replaces the list. Any exception during the call shows one
 * connection error. Because FillList is never reached in that case, the list keeps its previous
 * rows. Load and Reload fetch every comment, Search sends the trimmed search text, and a
 * successful send reloads everything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EasyWS.ir.valdalor.product;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyPassword.About
{
    /// <summary>
    /// The subscribers' comments window (MainForm.commentMenuClick), an MDI child: lists the
    /// comments on the product from the maker's product web service, finds them by a text, and
    /// sends a new one. Its caption is the menu item's text, which MainForm.ActivateExistingChild
    /// matches against.
    /// </summary>
    public class CommentListForm : LocalForm
    {
        private System.Windows.Forms.Panel searchPanel;
        private Label lblSearch;
        private TextBox txtSearch;
        private Button btnSearch;
        private Button btnReload;
        private ListView listView1;
        private ColumnHeader nameColumn;
        private ColumnHeader dateColumn;
        private ColumnHeader commentColumn;
        private ColumnHeader answerColumn;
        private System.Windows.Forms.Panel sendPanel;
        private Label lblName;
        private TextBox txtName;
        private Label lblComment;
        private TextBox txtComment;
        private Button btnSend;

        public CommentListForm()
        {
            InitializeComponent();
        }

        private void CommentListForm_Load(object sender, EventArgs e)
        {
            FillMethod();
        }

        /// <summary>
        /// Shared by Load and Reload, so both show the full, unfiltered list.
        /// </summary>
        private void FillMethod()
        {
            try
            {
                FillList(new ProductWebService().GetComments(Spec.ProductID));
            }
            catch (Exception)
            {
                MessageBoxFa.Show("ارتباط با سرور برقرار نشد.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
        }

        /// <summary>
        /// One list row for each row of the service's answer (name, date, comment, answer).
        /// </summary>
        private void FillList(string data)
        {
            listView1.Items.Clear();
            // Empty rows are dropped, so a trailing row separator or an empty answer adds nothing.
            // Empty fields are kept so that each value stays under its own column. A null answer
            // makes Split throw inside the caller's try, which reports it as a connection error.
            foreach (string row in data.Split(Utils.SepRows, StringSplitOptions.RemoveEmptyEntries))
            {
                listView1.Items.Add(new ListViewItem(row.Split(Utils.SepCols, StringSplitOptions.None)));
            }
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            txtSearch.Text = "";
            FillMethod();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                FillList(new ProductWebService().GetCommentsSearch(Spec.ProductID, txtSearch.Text.Trim()));
            }
            catch (Exception)
            {
                MessageBoxFa.Show("ارتباط با سرور برقرار نشد.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // An empty or whitespace-only comment is refused before the service is called. The
            // name may be empty.
            if (txtComment.Text.Trim() == "")
            {
                MessageBoxFa.Show(Properties.Resources.PleaseEnter + "نظر", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                txtComment.Focus();
                return;
            }
            bool sent;
            try
            {
                sent = new ProductWebService().SendComment(Spec.ProductID, txtName.Text.Trim(), txtComment.Text.Trim());
            }
            catch (Exception)
            {
                MessageBoxFa.Show("ارتباط با سرور برقرار نشد.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            // A false result from the service gets its own message, separate from the connection
            // error of a thrown exception.
            if (!sent)
            {
                MessageBoxFa.Show("ارسال نظر ممکن نشد.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            MessageBoxFa.Show("نظر شما ارسال شد.", "اظهارنظر", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            txtComment.Text = "";
            // Going through the Reload handler also clears the search box, so the new comment
            // appears among all comments rather than in a filtered list.
            btnReload_Click(sender, e);
        }

        /// <summary>
        /// listView1 is added to Controls before the two panels, so it is docked last. Its Fill
        /// dock then takes only the space between the top and bottom panels.
        /// </summary>
        private void InitializeComponent()
        {
            searchPanel = new System.Windows.Forms.Panel();
            lblSearch = new Label();
            txtSearch = new TextBox();
            btnSearch = new Button();
            btnReload = new Button();
            listView1 = new ListView();
            nameColumn = new ColumnHeader();
            dateColumn = new ColumnHeader();
            commentColumn = new ColumnHeader();
            answerColumn = new ColumnHeader();
            sendPanel = new System.Windows.Forms.Panel();
            lblName = new Label();
            txtName = new TextBox();
            lblComment = new Label();
            txtComment = new TextBox();
            btnSend = new Button();
            searchPanel.SuspendLayout();
            sendPanel.SuspendLayout();
            SuspendLayout();
            searchPanel.Controls.Add(btnReload);
            searchPanel.Controls.Add(btnSearch);
            searchPanel.Controls.Add(txtSearch);
            searchPanel.Controls.Add(lblSearch);
            searchPanel.Dock = DockStyle.Top;
            searchPanel.Name = "searchPanel";
            searchPanel.Size = new Size(800, 36);
            searchPanel.TabIndex = 0;
            lblSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblSearch.AutoSize = true;
            lblSearch.Location = new Point(745, 11);
            lblSearch.Name = "lblSearch";
            lblSearch.Size = new Size(45, 13);
            lblSearch.TabIndex = 0;
            lblSearch.Text = "جستجو :";
            txtSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtSearch.Location = new Point(489, 8);
            txtSearch.Name = "txtSearch";
            txtSearch.Size = new Size(250, 21);
            txtSearch.TabIndex = 1;
            btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSearch.Location = new Point(403, 7);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(80, 23);
            btnSearch.TabIndex = 2;
            btnSearch.Text = "جستجو";
            btnSearch.UseVisualStyleBackColor = true;
            btnSearch.Click += new EventHandler(btnSearch_Click);
            btnReload.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnReload.Location = new Point(317, 7);
            btnReload.Name = "btnReload";
            btnReload.Size = new Size(80, 23);
            btnReload.TabIndex = 3;
            btnReload.Text = "نمایش همه";
            btnReload.UseVisualStyleBackColor = true;
            btnReload.Click += new EventHandler(btnReload_Click);
            listView1.Columns.AddRange(new ColumnHeader[] { nameColumn, dateColumn, commentColumn, answerColumn });
            listView1.Dock = DockStyle.Fill;
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.MultiSelect = false;
            listView1.Name = "listView1";
            listView1.RightToLeftLayout = true;
            listView1.TabIndex = 1;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = View.Details;
            nameColumn.Text = "نام";
            nameColumn.Width = 130;
            dateColumn.Text = "تاریخ";
            dateColumn.Width = 130;
            commentColumn.Text = "نظر";
            commentColumn.Width = 300;
            answerColumn.Text = "پاسخ";
            answerColumn.Width = 220;
            sendPanel.Controls.Add(btnSend);
            sendPanel.Controls.Add(txtComment);
            sendPanel.Controls.Add(lblComment);
            sendPanel.Controls.Add(txtName);
            sendPanel.Controls.Add(lblName);
            sendPanel.Dock = DockStyle.Bottom;
            sendPanel.Name = "sendPanel";
            sendPanel.Size = new Size(800, 110);
            sendPanel.TabIndex = 2;
            lblName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblName.AutoSize = true;
            lblName.Location = new Point(745, 11);
            lblName.Name = "lblName";
            lblName.Size = new Size(30, 13);
            lblName.TabIndex = 0;
            lblName.Text = "نام :";
            txtName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtName.Location = new Point(489, 8);
            txtName.Name = "txtName";
            txtName.Size = new Size(250, 21);
            txtName.TabIndex = 1;
            lblComment.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblComment.AutoSize = true;
            lblComment.Location = new Point(745, 40);
            lblComment.Name = "lblComment";
            lblComment.Size = new Size(30, 13);
            lblComment.TabIndex = 2;
            lblComment.Text = "نظر :";
            txtComment.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtComment.Location = new Point(98, 37);
            txtComment.Multiline = true;
            txtComment.Name = "txtComment";
            txtComment.Size = new Size(641, 64);
            txtComment.TabIndex = 3;
            btnSend.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            btnSend.Location = new Point(12, 37);
            btnSend.Name = "btnSend";
            btnSend.Size = new Size(80, 23);
            btnSend.TabIndex = 4;
            btnSend.Text = "ارسال";
            btnSend.UseVisualStyleBackColor = true;
            btnSend.Click += new EventHandler(btnSend_Click);
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 500);
            Controls.Add(listView1);
            Controls.Add(sendPanel);
            Controls.Add(searchPanel);
            Name = "CommentListForm";
            RightToLeft = RightToLeft.Yes;
            Text = "اظهارنظر مشترکین";
            Load += new EventHandler(CommentListForm_Load);
            searchPanel.ResumeLayout(false);
            searchPanel.PerformLayout();
            sendPanel.ResumeLayout(false);
            sendPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
