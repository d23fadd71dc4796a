/*
 * Lists groups in an object list view, filtered by the information kind picked in a toolbar combo,
 * and opens GroupAddForm to add or edit them. The combo's items come from InfoType.GetList and are
 * kept in the same order in types, so the selected index reads the kind straight from that list. A
 * change of kind, a dialog closed with OK and a confirmed delete each call FillMethod, which
 * reloads the groups and updates the status count. Before deleting, the form asks Group.CanDelete,
 * whose flags become the names of the kinds still stored in the group.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;
using EasyPassword.Properties;

namespace EasyPassword.Framework
{
    /// <summary>
    /// The group management window (MainForm.groupMenuClick), an MDI child. Its caption is the menu
    /// item's text, which MainForm.ActivateExistingChild matches against. It lists the groups of
    /// the kind chosen in the type combo; a group is deleted only when it holds no records.
    /// </summary>
    public class GroupListForm : ListForm
    {
        /// <summary>
        /// The delete flags of the six kinds, in InfoType id order (1 login ... 6 other).
        /// </summary>
        private static readonly GroupDeleteState[] kindFlags =
        {
            GroupDeleteState.LoginError, GroupDeleteState.AccountError, GroupDeleteState.SecureTextError,
            GroupDeleteState.CryptoError, GroupDeleteState.PersonalError, GroupDeleteState.OtherError
        };

        private List<Group> groups;
        /// <summary>
        /// Same order as the type combo's items.
        /// </summary>
        private List<InfoType> types;

        private ToolStrip toolStrip1;
        private ToolStripButton addButton;
        private ToolStripButton modifyButton;
        private ToolStripButton deleteButton;
        private OLVColumn nameColumn;
        private OLVColumn typeColumn;
        private OLVColumn descColumn;

        private readonly ToolStripLabel typeLabel = new ToolStripLabel { Name = "typeLabel", Size = new Size(58, 22), Text = "نوع اطلاعات:" };
        private readonly EasyCompletionToolStripComboBox typeCmbox = new EasyCompletionToolStripComboBox { FlatStyle = FlatStyle.Standard, HighlightMatches = false, Margin = new Padding(5, 0, 1, 0), MatchingMethod = StringMatchingMethod.UseRegexs, Name = "typeCmbox", Size = new Size(170, 25) };

        public GroupListForm()
        {
            InitializeComponent();

            // Both items go in at index 0, so the label inserted second ends up before the combo.
            toolStrip3.Items.Insert(0, typeCmbox);
            toolStrip3.Items.Insert(0, typeLabel);
            types = InfoType.GetList();
            // The combo receives the kinds in the order of types, which FillMethod and
            // btnAdd_Click rely on when they index types by SelectedIndex.
            UiHelpers.ComboBoxHelper.FillComboBox(types, ref typeCmbox);
            typeCmbox.SelectedIndex = 0;
            // The handler is attached only after index 0 is set, so that assignment does not
            // trigger a reload.
            typeCmbox.SelectedIndexChanged += typeCmbox_SelectedIndexChanged;

            new TypedObjectListView<Group>(listView1).GenerateAspectGetters();
            Init(this);
        }

        protected override void FillMethod()
        {
            // No chosen kind lists the groups of every kind.
            int? typeId = typeCmbox.SelectedIndex < 0 ? null : (int?)types[typeCmbox.SelectedIndex].ID;
            // Example: with the third combo item chosen, typeId is types[2].ID and only that
            // kind's groups are fetched.
            groups = Group.GetList(typeId);
            listView1.SetObjects(groups);
            // The count is turned into display digits by the shared formatting helper.
            statusCount.Text = Formatting.PersianCalendarHelper.FormatNumberForDisplay(groups.Count.ToString());
        }

        protected override void ControlsEnable(bool en)
        {
            // Edit and delete are switched together; add keeps its own state.
            modifyButton.Enabled = deleteButton.Enabled = en;
        }

        private void typeCmbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillMethod();
        }

        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            if (!addButton.Enabled) return;
            // A new group takes the kind chosen in the combo.
            if (typeCmbox.SelectedIndex < 0)
            {
                MessageBoxFa.Show(Resources.PleaseSelectFormList + typeLabel.Text, Resources.Group, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            // On OK the list is reloaded; GroupAddForm has already saved the group.
            if (new GroupAddForm(0, types[typeCmbox.SelectedIndex].ID).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            // modifyButton starts disabled and is switched on only through ControlsEnable; the
            // edit reads the first selected row.
            if (!modifyButton.Enabled) return;
            Group item = (Group)listView1.SelectedObjects[0];
            if (new GroupAddForm(item.ID, item.TypeInfo.ID).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (!deleteButton.Enabled) return;
            Group item = (Group)listView1.SelectedObjects[0];
            // CanDelete returns OK or a set of flags, one for each kind of record the group still
            // holds.
            GroupDeleteState state = Group.CanDelete(item.ID);
            if (state != GroupDeleteState.OK)
            {
                // Names each kind of record the group still holds.
                string held = "";
                for (int i = 0; i < kindFlags.Length; i++)
                {
                    // Flag index i pairs with InfoType id i + 1, and a kind missing from types is
                    // left out of the message. Example: with LoginError and CryptoError set, the
                    // names of kinds 1 and 4 are added, each on its own line.
                    InfoType type = types.Find(t => t.ID == i + 1);
                    if ((state & kindFlags[i]) != 0 && type != null)
                        held += Environment.NewLine + type.Name;
                }
                MessageBoxFa.Show("این گروه را نمی توانید حذف کنید، در آن اطلاعات زیر ثبت شده است:" + held, "حذف گروه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            if (MessageBoxFa.Show(Resources.SureMsg, "حذف گروه", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
            {
                // After the user confirms, the group is deleted, the deletion is logged with its
                // name and id, and the list is reloaded.
                Group.Delete(item.ID, false);
                ValdaLor.Classes.Log.InsertDelete("گروه", item.Name, item.ID);
                FillMethod();
            }
        }

        private void GroupListForm_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyDown(e);
        }

        private void InitializeComponent()
        {
            toolStrip1 = new ToolStrip();
            addButton = new ToolStripButton();
            modifyButton = new ToolStripButton();
            deleteButton = new ToolStripButton();
            nameColumn = new OLVColumn();
            typeColumn = new OLVColumn();
            descColumn = new OLVColumn();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(listView1)).BeginInit();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // panel1
            panel1.AutoSize = true;
            panel1.Controls.Add(toolStrip1);
            panel1.Size = new Size(800, 69);
            // listView1
            listView1.AllColumns.Add(nameColumn);
            listView1.AllColumns.Add(typeColumn);
            listView1.AllColumns.Add(descColumn);
            listView1.Columns.AddRange(new ColumnHeader[] { nameColumn, typeColumn, descColumn });
            // toolStrip1
            toolStrip1.ImageScalingSize = new Size(24, 24);
            toolStrip1.Items.AddRange(new ToolStripItem[] { addButton, modifyButton, deleteButton });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(800, 69);
            toolStrip1.TabIndex = 0;
            // addButton
            addButton.Image = Resources.SectionAdd_48;
            addButton.ImageScaling = ToolStripItemImageScaling.None;
            addButton.ImageTransparentColor = Color.Magenta;
            addButton.Name = "addButton";
            addButton.Size = new Size(52, 66);
            addButton.Text = "جدید";
            addButton.TextImageRelation = TextImageRelation.ImageAboveText;
            addButton.ToolTipText = "گروه جدید (Ctrl+N)";
            addButton.Click += btnAdd_Click;
            // modifyButton
            modifyButton.Enabled = false;
            modifyButton.Image = Resources.SectionEdit_48;
            modifyButton.ImageScaling = ToolStripItemImageScaling.None;
            modifyButton.ImageTransparentColor = Color.Magenta;
            modifyButton.Name = "modifyButton";
            modifyButton.Size = new Size(52, 66);
            modifyButton.Text = "ویرایش";
            modifyButton.TextImageRelation = TextImageRelation.ImageAboveText;
            modifyButton.ToolTipText = "ویرایش گروه (Ctrl+E)";
            modifyButton.Click += btnEdit_Click;
            // deleteButton
            deleteButton.Enabled = false;
            deleteButton.Image = Resources.SectionDelete_48;
            deleteButton.ImageScaling = ToolStripItemImageScaling.None;
            deleteButton.ImageTransparentColor = Color.Magenta;
            deleteButton.Name = "deleteButton";
            deleteButton.Size = new Size(52, 66);
            deleteButton.Text = "حذف";
            deleteButton.TextImageRelation = TextImageRelation.ImageAboveText;
            deleteButton.ToolTipText = "حذف گروه (Ctrl+D)";
            deleteButton.Click += btnDelete_Click;
            // nameColumn
            nameColumn.AspectName = "Name";
            nameColumn.Text = "نام گروه";
            nameColumn.Width = 200;
            // typeColumn
            typeColumn.AspectName = "TypeInfo";
            typeColumn.Text = "نوع اطلاعات";
            typeColumn.Width = 150;
            // descColumn
            descColumn.AspectName = "Desc";
            descColumn.Text = "توضیحات";
            descColumn.Width = 300;
            // GroupListForm
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 500);
            Name = "GroupListForm";
            RightToLeft = RightToLeft.Yes;
            Text = "مدیریت کاربر گروه";
            KeyDown += GroupListForm_KeyDown;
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
