using ValdaLor.Code;
using ValdaLor.Forms;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// The A4 printout: logo width and the fonts 0 to 4 of DisplayInfo.Fonts, with its preview.
    /// </summary>
    public class A4Settings : SettingsControl
    {
        private static readonly string[] FontCaptions = { "قلم نام", "قلم تلفن", "قلم آدرس", "قلم عنوان ستون‌ها", "قلم ردیف‌ها" };

        public void Init(MainSettingsForm form)
        {
            Begin(form.Info);
            AddText("عرض لوگو", Info.LogoSizeA4, v => Info.LogoSizeA4 = v);
            for (int i = 0; i < FontCaptions.Length; i++)
            {
                int index = i;
                AddFont(FontCaptions[i], Info.Fonts[index], f => Info.Fonts[index] = f);
            }
            AddPreview(() => form.PrintMethod((int)PrintTypes.A4));
        }
    }
}
