using System.Linq;
using ValdaLor.Forms;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// Currency, table lines and colours of the printouts, number and date languages, password
    /// masking and toolbar image sizes.
    /// </summary>
    public class DisplaySettings : SettingsControl
    {
        public void Init(MainSettingsForm form)
        {
            Begin(form.Info);
            AddText("واحد پول", Info.Currency, v => Info.Currency = v);
            AddText("خط جدول (ضخامت|نوع|رنگ)", Info.Line, v => Info.Line = v);
            AddText("رنگ ردیف عنوان (R|G|B)", Info.BackColorTitle, v => Info.BackColorTitle = v);
            AddText("رنگ سرستون‌ها (R|G|B)", Info.BackColorHeader, v => Info.BackColorHeader = v);
            AddText("رنگ ردیف‌های فرد (R|G|B)", Info.BackColorOdd, v => Info.BackColorOdd = v);
            AddText("رنگ ردیف‌های زوج (R|G|B)", Info.BackColorEven, v => Info.BackColorEven = v);
            AddLanguage("زبان اعداد", Info.NumberLanguage, v => Info.NumberLanguage = v);
            AddLanguage("نمایش تاریخ", Info.DateLanguage, v => Info.DateLanguage = v);
            AddLanguage("ورود تاریخ", Info.EnterDateLanguage, v => Info.EnterDateLanguage = v);
            AddCheck("پنهان بودن رمزها در فهرست‌ها", Info.ShowPercent == 2, b => Info.ShowPercent = b ? 2 : 1);
            AddCheck("تصویر کوچک در نوار ابزار فهرست‌ها", Info.ToolbarImageSize == 1, b => Info.ToolbarImageSize = b ? 1 : 2);
            AddCheck("تصویر کوچک در نوار ابزار اصلی", Info.MainToolbarImageSize == 1, b => Info.MainToolbarImageSize = b ? 1 : 2);
        }

        public string GetCurrency()
        {
            return Info.Currency;
        }

        /// <summary>
        /// The table line as a CSS border value: Info.Line holds its parts joined by '|'.
        /// </summary>
        public string GetLineHtml()
        {
            return Info.Line.Replace('|', ' ');
        }

        /// <summary>
        /// The title, header, odd-row and even-row colours, in that order, as CSS rgb() values.
        /// </summary>
        public string[] GetColorsHtml()
        {
            return new[] { Info.BackColorTitle, Info.BackColorHeader, Info.BackColorOdd, Info.BackColorEven }
                .Select(c => "rgb(" + c.Replace('|', ',') + ")").ToArray();
        }
    }
}
