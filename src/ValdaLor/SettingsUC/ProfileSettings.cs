/*
 * Each row edits one text field of the settings form's Info, writing back on every keystroke.
 * Storing Info waits for the save button that Begin adds.
 */
using ValdaLor.Forms;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// The owner's details printed on the forms: name, phone, address and codes.
    /// </summary>
    public class ProfileSettings : SettingsControl
    {
        public void Init(MainSettingsForm form)
        {
            // Begin clears earlier rows, so a second Init rebuilds the rows rather than
            // duplicating them.
            Begin(form.Info);
            AddText("نام", Info.NameText, v => Info.NameText = v);
            AddText("تلفن", Info.TelText, v => Info.TelText = v);
            AddText("آدرس", Info.AddressText, v => Info.AddressText = v);
            AddText("کد پستی", Info.PostalCodeText, v => Info.PostalCodeText = v);
            AddText("کد ملی", Info.NationalCodeText, v => Info.NationalCodeText = v);
            AddText("شماره شناسنامه", Info.ShShText, v => Info.ShShText = v);
            AddText("کد اقتصادی", Info.EconomicalCodeText, v => Info.EconomicalCodeText = v);
        }
    }
}
