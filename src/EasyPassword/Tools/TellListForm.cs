/*
 * Lists Tell records in an object list view, filtered by an optional group from a combo box, with
 * add, edit, delete, report and Excel-import actions. Init(this) hands the form to the base
 * ListForm, and the overrides here supply its hooks: FillFilters loads the groups, FillMethod
 * reloads the rows and count, and ControlsEnable toggles edit and delete. Each action that changes
 * data ends with FillMethod, so the list shows the change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;
using EasyPassword.Properties;

namespace EasyPassword.Tools
{
    public partial class TellListForm : ListForm
    {
        private List<Tell> tells;
        private List<string> tGroups;

        public TellListForm()
        {
            InitializeComponent();
            new TypedObjectListView<Tell>(listView1).GenerateAspectGetters();
            Init(this);
        }

        protected override void FillFilters()
        {
            tGroups = Tell.GetGroups();
            UiHelpers.ComboBoxHelper.ToEasyComboBox(tGroups, ref cmbGroup);
        }

        protected override void FillMethod()
        {
            // With nothing selected the index is negative and a null group is passed. Otherwise
            // the combo index is used directly as an index into tGroups, so the combo items must
            // stay in the same order as tGroups.
            string tGroup = (cmbGroup.SelectedIndex < 0) ? null : tGroups[cmbGroup.SelectedIndex];
            tells = Tell.GetList(tGroup);
            listView1.SetObjects(tells);
            statusCount.Text = Formatting.PersianCalendarHelper.FormatNumberForDisplay(tells.Count.ToString());
        }

        protected override void ControlsEnable(bool en) { btnEdit.Enabled = btnDelete.Enabled = en; }

        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            if (!btnAdd.Enabled) return;

            // ID 0 opens the dialog for a new record; the list reloads only when the dialog
            // returns OK.
            if (new TellAddForm(0).ShowDialog() == DialogResult.OK) FillMethod();
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            if (!btnEdit.Enabled) return;

            if (new TellAddForm(((Tell)listView1.SelectedObjects[0]).ID).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (!btnDelete.Enabled) return;

            int id = ((Tell)listView1.SelectedObjects[0]).ID;
            // The prompt shows only when CanDelete returns OK; any other value deletes nothing.
            if (Tell.CanDelete(id) == TellDeleteState.OK && MessageBoxFa.Show(@"确定要删除该联系方式信息吗？@", "操作提示", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
            {
                Tell.Delete(id, false);
                // The name comes from the current selection, so this must run before FillMethod
                // replaces the list's objects.
                ValdaLor.Classes.Log.InsertDelete("تلفن و نشانی", ((Tell)listView1.SelectedObjects[0]).Name, id);
                FillMethod();
            }
        }

        private void tbtnReport_Click(object sender, EventArgs e)
        {
            new EasyPassword.Report.TellReportForm { MdiParent = this.ParentForm }.Show();
        }

        protected override void btnExcel_Click(object sender, EventArgs e)
        {
            if (!btnExcel.Enabled) return;

            Tell.ImportExcel();
            FillMethod();
        }

        private void TellListForm_KeyDown(object sender, KeyEventArgs e) { CheckKeyDown(e); }
    }
}
