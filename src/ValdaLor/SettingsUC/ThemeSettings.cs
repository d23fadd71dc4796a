using ValdaLor.Code;
using ValdaLor.Forms;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// The program's font and the main window's background colour and image.
    /// </summary>
    public class ThemeSettings : SettingsControl
    {
        public void Init(MainSettingsForm form)
        {
            Begin(form.Info);
            // The order is Utils.GetSoftwareFont's index.
            AddChoice("قلم نرم‌افزار", new[] { "یکان ۹٫۵", "یکان ۱۱٫۵", "یکان لاتین ۱۱", "یکان لاتین ۱۳", "کودک ۱۰", "کودک ۱۲", "Tahoma 9", "Tahoma 11" },
                Info.SoftwareFontIndex, i =>
                {
                    Info.SoftwareFontIndex = i;
                    Info.SoftwareFont = Utils.GetSoftwareFont(i);
                });
            AddColor("رنگ زمینه", Info.BackgroundColor, c => Info.BackgroundColor = c);
            AddCheck("تصویر زمینه", Info.BackgroundIndex > 0, b => Info.BackgroundIndex = b ? 1 : 0);
            // The order is that of ImageLayout, which MainForm.SetBackground casts the index to.
            AddChoice("چیدمان تصویر", new[] { "بدون چیدمان", "کاشی", "وسط", "کشیده", "بزرگ‌نمایی" },
                Info.BackgroundLayoutIndex, i => Info.BackgroundLayoutIndex = i);
        }
    }
}
