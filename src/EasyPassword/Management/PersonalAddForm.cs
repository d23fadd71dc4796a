/*
 * Shows a dialog that adds a new personal record when the constructor's id is zero, or edits the
 * stored record with that id otherwise. On load it binds the group list to the group combo and,
 * when editing, fills every field from the stored record and remembers its name and birthday.
 * Saving runs the validator first, whose custom handler checks the name and group rules, then
 * copies all fields into a Personal object, inserts or updates it, and rebuilds its birthday
 * reminder. Loading, saving and the add-group button all use the list in _groups, so a combo index
 * maps straight onto a list position.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EasyPassword.Management
{
    public partial class PersonalAddForm : ValdaLor.Forms.LocalForm
    {
        #region Local Members

        /// <summary>
        /// Zero means a new record; any other value is the id of the record being edited.
        /// </summary>
        private int _id = 0;
        /// <summary>
        /// Kept in the same order as the group combo items, so a combo index can index this list
        /// directly.
        /// </summary>
        private List<Group> _groups;
        private Nullable<DateTime> _birthday = null;
        /// <summary>
        /// Id of the saved record, taken from Insert for a new record or equal to _id on update; it
        /// becomes the reminder's RefID.
        /// </summary>
        private int _idRes = 0;
        /// <summary>
        /// Name as loaded, so saving can rename reminder references from the old name to the new
        /// one.
        /// </summary>
        private string _name = "";

        #endregion Local Members

        #region Constructor

        public PersonalAddForm(int id)
        {
            InitializeComponent();
            // When dates are entered in English, the birthday picker drops the Persian format set
            // on it at design time.
            if (ValdaLor.Code.Utils.DisplayData.EnterDateLanguage == (int)ValdaLor.Code.DateLanguages.English)
            {
                this.EDT_Birthday.UsePersianFormat = false;
            }
            _id = id;
        }

        #endregion Constructor

        #region Forms and Controls Events

        private void PersonalAddForm_Load(object sender, EventArgs e)
        {
            //Group ********
            // Populate From Group Management
            _groups = Group.GetList((int)InfoTypes.Personal);
            UiHelpers.ComboBoxHelper.BindComboBox<Group>(_groups, ref CBX_Group);

            //******** Group

            //Sex
            CBX_Sex.SelectedIndex = CBX_Marital.SelectedIndex = CBX_Blood.SelectedIndex = 0;

            //Update
            if (_id != 0)
            {
                Personal person = Personal.Get(_id);
                TB_Name.Text = _name = person.Name;
                // FindIndexById turns the stored group id into its position in _groups, which is
                // also its combo index.
                CBX_Group.SelectedIndex = UiHelpers.ComboBoxHelper.FindIndexById(person.GroupInfo.ID, _groups.ToArray());
                TB_FirstName.Text = person.FirstName;
                TB_LastName.Text = person.LastName;
                TB_FatherName.Text = person.FatherName;
                // Setting Text on these drop-down lists selects the item whose text matches the
                // stored value.
                CBX_Sex.Text = person.Sex;
                TB_NationalCode.Text = person.NationalCode;
                TB_ShSh.Text = person.ShSh;
                TB_Tel.Text = person.Tel;
                TB_Mobile.Text = person.Mobile;
                TB_Fax.Text = person.Fax;
                TB_Email.Text = person.Email;
                CBX_Marital.Text = person.Marital;
                EDT_Birthday.Value = _birthday = person.Birthday;
                // The reminder box is ticked only when a birthday exists and a reminder reference
                // is found for this record.
                if (_birthday.HasValue && Reminder.GetRef(_id, StringTable.StringLookup.Get(unchecked(1896563031 - 681020020) ^ 1215505937)) != null)
                {
                    this.CBC_Reminder.Checked = true;
                }
                TB_Economic.Text = person.Economic;
                TB_BankName.Text = person.BankName;
                TB_BankNumber.Text = person.BankNumber;
                TB_BankCard.Text = person.BankCard;
                TB_BankShaba.Text = person.BankShaba;
                TB_Insurance.Text = person.Insurance;
                TB_LicenceNo.Text = person.LicenceNo;
                CBX_Blood.Text = person.Blood;
                TB_PostalCode.Text = person.PostalCode;
                TB_Address.Text = person.Address;
                TB_Desc.Text = person.Desc;
            }
        }

        private void BTN_Cancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Runs only after the validator passes; the field mapping below assumes the group combo
        /// has a selected item, which the group rule in ValidatorExtender1_ValidatePro enforces.
        /// </summary>
        private void BTN_OK_Click(object sender, System.EventArgs e)
        {
            if (!this.ValidatorExtender1.Validate())
            {
                return;
            }

            // The -1 id is a placeholder; on update the real id is assigned before saving.
            Personal person = new Personal(-1, TB_Name.Text);

            person.GroupInfo = new Group(_groups[CBX_Group.SelectedIndex].ID, _groups[CBX_Group.SelectedIndex].Name);
            person.FirstName = TB_FirstName.Text;
            person.LastName = TB_LastName.Text;
            person.FatherName = TB_FatherName.Text;
            person.Sex = CBX_Sex.Text;
            person.NationalCode = TB_NationalCode.Text;
            person.ShSh = TB_ShSh.Text;
            person.Tel = TB_Tel.Text;
            person.Mobile = TB_Mobile.Text;
            person.Fax = TB_Fax.Text;
            person.Email = TB_Email.Text;
            person.Marital = CBX_Marital.Text;
            person.Birthday = EDT_Birthday.Value;
            person.Economic = TB_Economic.Text;
            person.BankName = TB_BankName.Text;
            person.BankNumber = TB_BankNumber.Text;
            person.BankCard = TB_BankCard.Text;
            person.BankShaba = TB_BankShaba.Text;
            person.Insurance = TB_Insurance.Text;
            person.LicenceNo = TB_LicenceNo.Text;
            person.Blood = CBX_Blood.Text;
            person.PostalCode = TB_PostalCode.Text;
            person.Address = TB_Address.Text;
            person.Desc = TB_Desc.Text;

            if (_id == 0)
            {
                this._idRes = Personal.Insert(person);
            }
            else
            {
                // Both the result id and the object's id take the edited record's id, so the
                // reminder below points at the same record.
                this._idRes = (person.ID = _id);
                Personal.Update(person);
                // Uses the name captured at load, so references are renamed even when the user
                // changed the name.
                Reminder.ChangeRefName(_id, this._name, person.Name);
            }
            // Any existing reminder of this kind for _id is removed before one may be added, so
            // unticking the box leaves none.
            Reminder.Delete(_id, StringTable.StringLookup.Get(unchecked(-(1818679957)) ^ -1818643047));
            if (this.CBC_Reminder.Checked)
            {
                // A ticked box with no birthday adds no reminder and raises no message.
                if (EDT_Birthday.Value.HasValue)
                {
                    // The title is a fixed prefix followed by the person's name, and the date
                    // comes from GetBirthDate applied to the chosen birthday.
                    Reminder reminder = new Reminder(0, StringTable.StringLookup.Get(97376667 ^ 97074967) + person.Name)
                    {
                        Date = Reminder.GetBirthDate(EDT_Birthday.Value.Value),
                        Number = 3,
                        RefID = _idRes,
                        Type = StringTable.StringLookup.Get(1591458834 << 3 ^ -153259934)
                    };
                    Reminder.Insert(reminder);
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void BTN_AddGroup_Click(object sender, EventArgs e)
        {
            Framework.GroupAddForm frm = new Framework.GroupAddForm(0, (int)InfoTypes.Personal);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _groups = Group.GetList((int)InfoTypes.Personal);
                UiHelpers.ComboBoxHelper.BindComboBox<Group>(_groups, ref CBX_Group);
                // Selects the last item, relying on the newly added group appearing last in the
                // reloaded list.
                CBX_Group.SelectedIndex = (CBX_Group.Items.Count - 1);
            }
        }

        private void ValidatorExtender1_ValidatePro(object sender, ValdaLor.Controls.ValidateProEventArgs e)
        {
            if (e.Control == TB_Name)
            {
                // Turning PerformDefault off hands the check for this control to the rules below.
                e.PerformDefault = false;
                if (TB_Name.Text.Trim() == "")
                {
                    // Switching to the first tab brings the failing field into view, since both
                    // name and group sit on it.
                    this.TBC_Main.SelectedIndex = 0;
                    e.ErrorString = StringTable.StringLookup.Get(1282032501 ^ 1282337273);
                    e.ValidateOK = false;
                }
                else if (Personal.CheckDuplicate(_id, TB_Name.Text.Trim()))
                {
                    // Reached when the trimmed name is not blank but CheckDuplicate, given the
                    // form's id and that name, reports a clash.
                    this.TBC_Main.SelectedIndex = 0;
                    e.ErrorString = StringTable.StringLookup.Get(-1242907459 ^ -1242663485);
                    e.ValidateOK = false;
                }
            }
            else if (e.Control == CBX_Group)
            {
                e.PerformDefault = false;
                if (CBX_Group.Text == "")
                {
                    this.TBC_Main.SelectedIndex = 0;
                    e.ErrorString = StringTable.StringLookup.Get(-1242907459 ^ -1242687951);
                    e.ValidateOK = false;
                }
                else if (CBX_Group.SelectedIndex == -1)
                {
                    // Reached when typed text matches no list item, so SelectedIndex is -1 and
                    // BTN_OK_Click could not index _groups.
                    this.TBC_Main.SelectedIndex = 0;
                    e.ErrorString = StringTable.StringLookup.Get(-848642230 >> 2 ^ -211942142);
                    e.ValidateOK = false;
                }
            }
        }

        #endregion Forms and Controls Events
    }
}
