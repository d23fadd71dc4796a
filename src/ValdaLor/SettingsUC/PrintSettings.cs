using System.Linq;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// Paper size and what the printouts show. Init takes no form: on MainSettingsForm the rows
    /// edit that form's Info, on any other window (PrintSettingForm) the program's Utils.DisplayData.
    /// </summary>
    public class PrintSettings : SettingsControl
    {
        public void Init()
        {
            MainSettingsForm form = FindForm() as MainSettingsForm;
            Begin(form != null ? form.Info : Utils.DisplayData);
            // PaperSize is 1 narrow, 2 wide, 3 roll.
            AddChoice("اندازه کاغذ", new[] { "باریک", "عریض", "رول" }, Info.PaperSize - 1, i => Info.PaperSize = i + 1);
            AddSwitch("چاپ نام", Info.Name, v => Info.Name = v);
            AddSwitch("چاپ تاریخ", Info.PrintDate, v => Info.PrintDate = v);
            AddCheck("تاریخ با رنگ تیره", Info.PrintDateColor == 1, b => Info.PrintDateColor = b ? 1 : 2);
            AddText("متن پایان برگه", Info.ConstDesc, v => Info.ConstDesc = v);
            AddChoice("تعداد امضاها", Enumerable.Range(0, 9).Select(n => n.ToString()).ToArray(), Info.SignCount, i => Info.SignCount = i);
        }
    }
}
