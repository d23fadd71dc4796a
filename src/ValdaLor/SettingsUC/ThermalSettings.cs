using ValdaLor.Code;
using ValdaLor.Forms;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// The thermal receipt: its width, logo width and the fonts 10 to 14 of DisplayInfo.Fonts, with its preview.
    /// </summary>
    public class ThermalSettings : SettingsControl
    {
        private static readonly string[] FontCaptions = { "قلم نام", "قلم تلفن", "قلم آدرس", "قلم عنوان ستون‌ها", "قلم ردیف‌ها" };

        public void Init(MainSettingsForm form)
        {
            Begin(form.Info);
            AddNumber("عرض فیش", int.Parse(Info.FishWidth), v => Info.FishWidth = v.ToString());
            AddText("عرض لوگو", Info.LogoSizeFish, v => Info.LogoSizeFish = v);
            for (int i = 0; i < FontCaptions.Length; i++)
            {
                int index = 10 + i;
                AddFont(FontCaptions[i], Info.Fonts[index], f => Info.Fonts[index] = f);
            }
            AddPreview(() => form.PrintMethod((int)PrintTypes.Thermal));
        }
    }
}
