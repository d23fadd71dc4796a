using ValdaLor.Code;
using ValdaLor.Forms;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// The A5 printout: logo width and the fonts 5 to 9 of DisplayInfo.Fonts, with its preview.
    /// </summary>
    public class A5Settings : SettingsControl
    {
        private static readonly string[] FontCaptions = { "قلم نام", "قلم تلفن", "قلم آدرس", "قلم عنوان ستون‌ها", "قلم ردیف‌ها" };

        public void Init(MainSettingsForm form)
        {
            Begin(form.Info);
            AddText("عرض لوگو", Info.LogoSizeA5, v => Info.LogoSizeA5 = v);
            for (int i = 0; i < FontCaptions.Length; i++)
            {
                int index = 5 + i;
                AddFont(FontCaptions[i], Info.Fonts[index], f => Info.Fonts[index] = f);
            }
            AddPreview(() => form.PrintMethod((int)PrintTypes.A5));
        }
    }
}
