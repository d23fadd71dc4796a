/*
 * Shows accounts in a list view, filtered by the group picked in a combo box, and lets the user
 * add, edit, delete, import from Excel and toggle password display. The constructor loads the
 * groups into the combo box and sets up the list. FillMethod turns the selected combo index into a
 * group ID, reloads the accounts and updates the count. Add, edit, delete, import and the password
 * toggle each finish by calling FillMethod, so the list is reloaded rather than changed in place.
 */
namespace EasyPassword.Management
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using static ValdaLor.Code.Utils;
    using ValdaLor.Controls;
    using ValdaLor.Forms;
    using Formatting;
    using StringTable;
    using UiHelpers;
    using global::EasyPassword.Properties;

    public class AccountListForm : ListForm
    {
        private List<Account> _listAccount = null;
        /// <summary>
        /// Kept in the same order as the combo box items filled from it, so a combo index can be
        /// used directly as an index into this list.
        /// </summary>
        private List<Group> _listGroup = null;
        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton btn_Add;
        private ToolStripButton btn_Edit;
        private ToolStripButton btn_Delete;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btn_ExportExcel;
        private OLVColumn olvColumn1;
        private OLVColumn olvColumn2;
        private OLVColumn olvColumn3;
        private OLVColumn olvColumn4;
        private OLVColumn olvColumn5;
        private OLVColumn olvColumn6;
        private OLVColumn olvColumn7;
        private OLVColumn olvColumn8;
        private OLVColumn olvColumn9;
        private OLVColumn olvColumn10;
        private OLVColumn olvColumn11;
        private OLVColumn olvColumn12;
        private OLVColumn olvColumn13;
        private OLVColumn olvColumn14;
        private OLVColumn olvColumn15;
        private OLVColumn olvColumn16;
        private OLVColumn olvColumn17;
        private OLVColumn olvColumn18;
        private OLVColumn olvColumn19;
        private OLVColumn olvColumn20;
        private ToolStripButton btn_Display_Pass;
        private ToolStripLabel groupLabel = new ToolStripLabel()
        {
            Name = "groupLabel",
            Size = new System.Drawing.Size(58, 22),
            Text = "分组           "
        };
        private EasyCompletionToolStripComboBox groupCombox = new EasyCompletionToolStripComboBox()
        {
            FlatStyle = FlatStyle.Flat,
            Font = new System.Drawing.Font("Microsoft YaHei UI", 9F),
            HighlightMatches = false,
            Margin = new Padding(5, 0, 1, 0),
            MatchingMethod = StringMatchingMethod.UseRegexs,
            Name = "groupCombox",
            Size = new System.Drawing.Size(170, 25)
        };

        #region 构造

        public AccountListForm()
        {
            InitializeComponent();
            // Each insert goes to position 0, so the label, inserted second, ends up in front of
            // the combo box.
            toolStrip3.Items.Insert(0, groupCombox);
            toolStrip3.Items.Insert(0, groupLabel);

            _listGroup = Group.GetList((int)InfoTypes.Account);
            _listGroup.Add2ComboBox(ref groupCombox);
            new TypedObjectListView<Account>(listView1).GenerateAspectGetters();
            Init(this);

            // For any ShowPercent value other than 2 the form opens with passwords shown, so the
            // button text is set to the hide wording.
            if (DisplayData.ShowPercent != 2)
            {
                DisplayPass = true;
                btn_Display_Pass.Text = DisplayPass ? "隐藏密码(&S)" : "显示密码(&S)";
            }
        }
        #endregion

        #region 覆盖
        protected override void FillMethod()
        {
            // SelectedIndex is -1 when nothing is selected, which gives null and asks
            // Account.GetList for no particular group. An index of 2 reads _listGroup[2].ID.
            int? groupID = this.groupCombox.SelectedIndex >= 0
                    ? (int?)this._listGroup[this.groupCombox.SelectedIndex].ID
                    : null;
            _listAccount = Account.GetList(groupID);
            listView1.SetObjects(_listAccount);
            statusCount.Text = PersianCalendarHelper.FormatNumberForDisplay(_listAccount.Count.ToString());
        }
        protected override void ControlsEnable(bool en)
        {
            // Edit and Delete share one switch, while Add and the other buttons keep their own
            // state.
            btn_Edit.Enabled = btn_Delete.Enabled = en;
        }

        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            if (!btn_Add.Enabled) return;

            // An ID of 0 opens the form for a new account, and the list reloads only when the
            // dialog returns OK.
            var edit = new AccountAddForm(0);
            if (edit.ShowDialog() != DialogResult.OK) return;
            FillMethod();
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            if (!btn_Edit.Enabled) return;

            // Edit starts disabled and is switched on together with Delete through ControlsEnable,
            // so the first selected object is read only after that.
            var edit = new AccountAddForm(((Account)listView1.SelectedObjects[0]).ID);
            if (edit.ShowDialog() != DialogResult.OK) return;
            FillMethod();
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (!btn_Delete.Enabled) return;
            var id = ((Account)listView1.SelectedObjects[0]).ID;
            // && short-circuits, so the confirmation box appears only when CanDelete returns OK;
            // otherwise nothing is deleted and no message is shown here.
            if (Account.CanDelete(id) == ValdaLor.Classes.DeleteStates.OK && MessageBoxFa.Show("确认删除吗？", "确认", MessageBoxFaButtons.YesNo,
                    MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
            {
                Account.Delete(id, false);
                // Runs before FillMethod because the name comes from the still-selected row, which
                // the reload replaces.
                ValdaLor.Classes.Log.InsertDelete("حساب بانکی", ((Account)listView1.SelectedObjects[0]).Name, id);
                FillMethod();
            }
        }
        protected override void btnExcel_Click(object sender, EventArgs e)
        {
            if (!btn_ExportExcel.Enabled) return;

            Account.ImportExcel();
            FillMethod();
        }
        #endregion


        private void btn_Display_Pass_Click(object sender, EventArgs e)
        {
            // FillMethod reloads the rows after the flag flips, so the list reflects the new
            // DisplayPass value.
            DisplayPass = !DisplayPass;
            btn_Display_Pass.Text = DisplayPass ? "隐藏密码(&S)" : "显示密码(&S)";
            FillMethod();
        }

        private void AccountListForm_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyDown(e);
            if (!e.Control) return;
            // Ctrl+X already ran the import in CheckKeyDown.
            if (e.KeyCode == Keys.S && btn_Display_Pass.Enabled)
            {
                // Ctrl+S matches the &S mnemonic in the button text and acts only while the button
                // is enabled.
                btn_Display_Pass_Click(this, e);
            }
        }

        private void listView1_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (e.Model == null) return;
            // Even rows keep the list's own colour and odd rows take the alternate one, so row 0
            // is plain and row 1 is alternate.
            e.Item.BackColor = e.RowIndex % 2 == 0
                ? listView1.BackColor
                : listView1.AlternateRowBackColor;
        }

        private void listView1_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            // Value and NewValue are typed object, so != compares references. Any edit whose new
            // value is a different instance is cancelled and leaves the model unchanged.
            if (e.Value != e.NewValue)
                e.Cancel = true;
        }

        /// <summary>
        /// 类释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns go into AllColumns and Columns in the same mixed order, so the on-screen order
        /// follows that list rather than the numbers in the field names. Edit and Delete start
        /// disabled.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(AccountListForm));
            toolStrip1 = new ToolStrip();
            btn_Add = new ToolStripButton();
            btn_Edit = new ToolStripButton();
            btn_Delete = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            btn_ExportExcel = new ToolStripButton();
            btn_Display_Pass = new ToolStripButton();
            olvColumn1 = new OLVColumn();
            olvColumn2 = new OLVColumn();
            olvColumn3 = new OLVColumn();
            olvColumn4 = new OLVColumn();
            olvColumn5 = new OLVColumn();
            olvColumn6 = new OLVColumn();
            olvColumn7 = new OLVColumn();
            olvColumn8 = new OLVColumn();
            olvColumn9 = new OLVColumn();
            olvColumn10 = new OLVColumn();
            olvColumn11 = new OLVColumn();
            olvColumn12 = new OLVColumn();
            olvColumn13 = new OLVColumn();
            olvColumn14 = new OLVColumn();
            olvColumn15 = new OLVColumn();
            olvColumn16 = new OLVColumn();
            olvColumn17 = new OLVColumn();
            olvColumn18 = new OLVColumn();
            olvColumn19 = new OLVColumn();
            olvColumn20 = new OLVColumn();
            panel1.SuspendLayout();
            ((ISupportInitialize)listView1).BeginInit();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.AutoSize = true;
            panel1.Controls.Add(toolStrip1);
            panel1.Location = new System.Drawing.Point(5, 0);
            panel1.Margin = new Padding(4, 5, 4, 5);
            panel1.Size = new System.Drawing.Size(941, 69);
            // 
            // panel2
            // 
            panel2.Size = new System.Drawing.Size(5, 379);
            // 
            // listView1
            // 
            listView1.AllColumns.Add(olvColumn1);
            listView1.AllColumns.Add(olvColumn2);
            listView1.AllColumns.Add(olvColumn3);
            listView1.AllColumns.Add(olvColumn17);
            listView1.AllColumns.Add(olvColumn18);
            listView1.AllColumns.Add(olvColumn19);
            listView1.AllColumns.Add(olvColumn20);
            listView1.AllColumns.Add(olvColumn10);
            listView1.AllColumns.Add(olvColumn8);
            listView1.AllColumns.Add(olvColumn4);
            listView1.AllColumns.Add(olvColumn5);
            listView1.AllColumns.Add(olvColumn6);
            listView1.AllColumns.Add(olvColumn7);
            listView1.AllColumns.Add(olvColumn14);
            listView1.AllColumns.Add(olvColumn9);
            listView1.AllColumns.Add(olvColumn11);
            listView1.AllColumns.Add(olvColumn16);
            listView1.AllColumns.Add(olvColumn13);
            listView1.AllColumns.Add(olvColumn12);
            listView1.AllColumns.Add(olvColumn15);
            listView1.CellEditActivation = ObjectListView.CellEditActivateMode.SingleClick;
            listView1.Columns.AddRange(new ColumnHeader[]
            {
                olvColumn1, olvColumn2, olvColumn3, olvColumn17, olvColumn18, olvColumn19, olvColumn20,
                olvColumn10, olvColumn8, olvColumn4, olvColumn5, olvColumn6, olvColumn7, olvColumn14,
                olvColumn9, olvColumn11, olvColumn16, olvColumn13, olvColumn12, olvColumn15
            });
            listView1.HeaderUsesThemes = true;
            listView1.Location = new System.Drawing.Point(5, 94);
            listView1.Margin = new Padding(4, 5, 4, 5);
            listView1.Size = new System.Drawing.Size(941, 263);
            listView1.CellEditFinishing += new CellEditEventHandler(listView1_CellEditFinishing);
            listView1.FormatRow += new EventHandler<FormatRowEventArgs>(listView1_FormatRow);
            // 
            // toolStrip1
            // 
            toolStrip1.Font = new System.Drawing.Font(StringLookup.GetString(-1755215059 << 2 ^ 1569072926), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            toolStrip1.Items.AddRange(new ToolStripItem[]
            {
                btn_Add, btn_Edit, btn_Delete, toolStripSeparator1, btn_ExportExcel, btn_Display_Pass
            });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = StringLookup.GetString(unchecked(-(-1899208479)) ^ 1899198249);
            toolStrip1.Padding = new Padding(0, 0, 2, 0);
            toolStrip1.Size = new System.Drawing.Size(941, 69);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = StringLookup.GetString(unchecked(-(-1447488025)) ^ 1447428655);
            // 
            // btn_Add
            // 
            btn_Add.Image = Resources.FolderAdd_48;
            btn_Add.ImageScaling = ToolStripItemImageScaling.None;
            btn_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
            btn_Add.Name = StringLookup.GetString(unchecked(224549609 - 692519408) ^ -467667573);
            btn_Add.Size = new System.Drawing.Size(52, 66);
            btn_Add.Text = StringLookup.GetString(1634455419 ^ 1634689785);
            btn_Add.TextImageRelation = TextImageRelation.ImageAboveText;
            btn_Add.ToolTipText = StringLookup.GetString(-1849583701 ^ 137342489 ^ -1712679876);
            btn_Add.Click += new EventHandler(btnAdd_Click);
            // 
            // btn_Edit
            // 
            btn_Edit.Enabled = false;
            btn_Edit.Image = Resources.FolderEdit_48;
            btn_Edit.ImageScaling = ToolStripItemImageScaling.None;
            btn_Edit.ImageTransparentColor = System.Drawing.Color.Magenta;
            btn_Edit.Name = StringLookup.GetString(906216319 << 2 ^ -670326708);
            btn_Edit.Size = new System.Drawing.Size(52, 66);
            btn_Edit.Text = StringLookup.GetString(-239380881 ^ -239076435);
            btn_Edit.TextImageRelation = TextImageRelation.ImageAboveText;
            btn_Edit.ToolTipText = StringLookup.GetString(253218821 ^ 252935639);
            btn_Edit.Click += new EventHandler(btnEdit_Click);
            // 
            // btn_Delete
            // 
            btn_Delete.Enabled = false;
            btn_Delete.Image = Resources.FolderDelete_48;
            btn_Delete.ImageScaling = ToolStripItemImageScaling.None;
            btn_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            btn_Delete.Name = StringLookup.GetString(unchecked(1161357498 - -1236355034) ^ -1896964756);
            btn_Delete.Size = new System.Drawing.Size(52, 66);
            btn_Delete.Text = StringLookup.GetString(-2124258447 ^ 253539202 ^ -1904574723);
            btn_Delete.TextImageRelation = TextImageRelation.ImageAboveText;
            btn_Delete.ToolTipText = StringLookup.GetString(65883206 << 3 ^ 527354920);
            btn_Delete.Click += new EventHandler(btnDelete_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Margin = new Padding(5, 0, 5, 0);
            toolStripSeparator1.Name = StringLookup.GetString(-165192467 ^ 1620539362 ^ -1766800261);
            toolStripSeparator1.Size = new System.Drawing.Size(6, 69);
            // 
            // btn_ExportExcel
            // 
            btn_ExportExcel.Image = Resources.FolderExcel_48;
            btn_ExportExcel.ImageScaling = ToolStripItemImageScaling.None;
            btn_ExportExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            btn_ExportExcel.Name = StringLookup.GetString(-929584925 ^ -929609981);
            btn_ExportExcel.Size = new System.Drawing.Size(77, 66);
            btn_ExportExcel.Text = StringLookup.GetString(1044753148 ^ 1044493604);
            btn_ExportExcel.TextImageRelation = TextImageRelation.ImageAboveText;
            btn_ExportExcel.ToolTipText = StringLookup.GetString(65440276 >> 6 ^ 737558);
            btn_ExportExcel.Click += new EventHandler(btnExcel_Click);
            // 
            // btn_Display_Pass
            // 
            btn_Display_Pass.Image = Resources.FolderPass_48;
            btn_Display_Pass.ImageScaling = ToolStripItemImageScaling.None;
            btn_Display_Pass.ImageTransparentColor = System.Drawing.Color.Magenta;
            btn_Display_Pass.Name = StringLookup.GetString(-458151799 ^ -457836513);
            btn_Display_Pass.Size = new System.Drawing.Size(75, 66);
            btn_Display_Pass.Text = StringLookup.GetString(-709484036 >> 3 ^ -88989401);
            btn_Display_Pass.TextImageRelation = TextImageRelation.ImageAboveText;
            btn_Display_Pass.ToolTipText = StringLookup.GetString(-1421365231 ^ -1421650619);
            btn_Display_Pass.Click += new EventHandler(btn_Display_Pass_Click);
            // 
            // olvColumn1
            // 
            olvColumn1.AspectName = StringLookup.GetString(-585286019 ^ 967122888 ^ -457377083);
            olvColumn1.Text = StringLookup.GetString(~-815251784 ^ 814974127);
            olvColumn1.Width = 100;
            // 
            // olvColumn2
            // 
            olvColumn2.AspectName = StringLookup.GetString(-2124258447 ^ 253539202 ^ -1904318275);
            olvColumn2.Text = StringLookup.GetString(2115011669 ^ 2115197743);
            olvColumn2.Width = 100;
            // 
            // olvColumn3
            // 
            olvColumn3.AspectName = StringLookup.GetString(-32942616 ^ 1190002524 ^ -1193262330);
            olvColumn3.Text = StringLookup.GetString(1044753148 ^ 1044487644);
            olvColumn3.Width = 100;
            // 
            // olvColumn4
            // 
            olvColumn4.AspectName = StringLookup.GetString(~-815251784 ^ 814950535);
            olvColumn4.Tag = StringLookup.GetString(253218821 ^ 253179763);
            olvColumn4.Text = StringLookup.GetString(unchecked(-1172604777 - 1397305812) ^ 1725329771);
            olvColumn4.Width = 100;
            // 
            // olvColumn5
            // 
            olvColumn5.AspectName = StringLookup.GetString(-740307672 ^ -740612866);
            olvColumn5.Tag = StringLookup.GetString(unchecked(1161357498 - -1236355034) ^ -1897211934);
            olvColumn5.Text = StringLookup.GetString(-920909373 ^ -921158023);
            // 
            // olvColumn6
            // 
            olvColumn6.AspectName = StringLookup.GetString(-545548724 >> 6 ^ -8845387);
            olvColumn6.Tag = StringLookup.GetString(1634455419 ^ 1634412557);
            olvColumn6.Text = StringLookup.GetString(unchecked(-(1087322571)) ^ -1087049223);
            // 
            // olvColumn7
            // 
            olvColumn7.AspectName = StringLookup.GetString(~-815251784 ^ 814951239);
            olvColumn7.Text = StringLookup.GetString(unchecked(152259348 - 1674586929) ^ -1522482267);
            olvColumn7.Width = 100;
            // 
            // olvColumn8
            // 
            olvColumn8.AspectName = StringLookup.GetString(-1130720371 ^ -1130480525);
            olvColumn8.Text = StringLookup.GetString(-259092738 << 3 ^ -2073018246);
            olvColumn8.Width = 80;
            // 
            // olvColumn9
            // 
            olvColumn9.AspectName = StringLookup.GetString(-1543920221 << 5 ^ 2133876340);
            olvColumn9.Text = StringLookup.GetString(-1202438737 ^ -1202715211);
            olvColumn9.Width = 140;
            // 
            // olvColumn10
            // 
            olvColumn10.AspectName = StringLookup.GetString(unchecked(-806576571 - 1119142501) ^ -1926021572);
            olvColumn10.Text = StringLookup.GetString(-1242907459 ^ -1242658009);
            olvColumn10.Width = 80;
            // 
            // olvColumn11
            // 
            olvColumn11.AspectName = StringLookup.GetString(-1031883586 ^ -1032167786);
            olvColumn11.Tag = StringLookup.GetString(-929584925 ^ -929607787);
            olvColumn11.Text = StringLookup.GetString(-1367844514 ^ -1367580398);
            olvColumn11.Width = 140;
            // 
            // olvColumn12
            // 
            olvColumn12.AspectName = StringLookup.GetString(1472749368 ^ 1473033476);
            olvColumn12.Tag = StringLookup.GetString(211998356 ^ -1761566886 ^ -1683837256);
            olvColumn12.Text = StringLookup.GetString(unchecked(-1619027455 + -2054018017) ^ 622198522);
            olvColumn12.Width = 120;
            // 
            // olvColumn13
            // 
            olvColumn13.AspectName = StringLookup.GetString(-781092985 ^ -780821037);
            olvColumn13.Tag = StringLookup.GetString(476627139 ^ 476587957);
            olvColumn13.Text = StringLookup.GetString(~-815251784 ^ 815004139);
            olvColumn13.Width = 120;
            // 
            // olvColumn14
            // 
            olvColumn14.AspectName = StringLookup.GetString(65883206 << 3 ^ 527337564);
            olvColumn14.Text = StringLookup.GetString(unchecked(1020949916 - 226004885) ^ 795151495);
            olvColumn14.Width = 100;
            // 
            // olvColumn15
            // 
            olvColumn15.AspectName = StringLookup.GetString(unchecked(1896563031 - 681020020) ^ 1215765465);
            olvColumn15.Text = StringLookup.GetString(65883206 << 3 ^ 527008560);
            olvColumn15.Width = 150;
            // 
            // olvColumn16
            // 
            olvColumn16.AspectName = StringLookup.GetString(-1950072872 ^ -1950296754);
            olvColumn16.Text = StringLookup.GetString(-1855334579 ^ -1855066319);
            olvColumn16.Width = 120;
            // 
            // olvColumn17
            // 
            olvColumn17.AspectName = StringLookup.GetString(-1824894930 ^ -1824605568);
            olvColumn17.Text = StringLookup.GetString(-861164173 ^ -860906939);
            olvColumn17.Width = 100;
            // 
            // olvColumn18
            // 
            olvColumn18.AspectName = StringLookup.GetString(901877744 << 2 ^ -687680254);
            olvColumn18.Text = StringLookup.GetString(unchecked(-(-1899208479)) ^ 1899472981);
            olvColumn18.Width = 100;
            // 
            // olvColumn19
            // 
            olvColumn19.AspectName = StringLookup.GetString(1979091564 ^ 1978818742);
            olvColumn19.Text = StringLookup.GetString(-1130720371 ^ -1130453777);
            olvColumn19.Width = 100;
            // 
            // olvColumn20
            // 
            olvColumn20.AspectName = StringLookup.GetString(-1950072872 ^ -1950296778);
            olvColumn20.CellEditUseWholeCell = false;
            olvColumn20.Text = StringLookup.GetString(unchecked(-1444832474 + 426446147) ^ -1018650861);
            olvColumn20.Width = 100;
            // 
            // AccountListForm
            // 
            ActivateEnable = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(946, 379);
            Icon = (System.Drawing.Icon)resources.GetObject(StringLookup.GetString(unchecked(1161357498 - -1236355034) ^ -1897212238));
            Margin = new Padding(4, 5, 4, 5);
            Name = StringLookup.GetString(-384215600 ^ -383922808);
            Text = StringLookup.GetString(256359101 ^ -1540551200 ^ -1419007799);
            KeyDown += new KeyEventHandler(AccountListForm_KeyDown);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)listView1).EndInit();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
