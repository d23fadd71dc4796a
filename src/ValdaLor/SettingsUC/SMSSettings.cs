namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// SMS tab. DisplayInfo holds no SMS values and Spec.InitSettings removes this tab, so it
    /// only shows a note.
    /// </summary>
    public class SMSSettings : SettingsControl
    {
        public void Init()
        {
            Begin(null);
            AddNote("این نسخه تنظیم پیامکی ندارد.");
        }
    }
}
