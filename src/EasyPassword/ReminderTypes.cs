namespace EasyPassword
{
    /// <summary>
    /// Each kind pairs a string code with display text. Codes compare as strings, so "09" does not
    /// match Other's "9". Codes 7 and 8 are unassigned. Keep stored codes unchanged, because saved
    /// reminders refer to them. The texts are for display only, and ClassText and OtherText end
    /// with a trailing space.
    /// </summary>
    public struct ReminderTypes
    {
        /// <summary>
        /// سالروز تولد
        /// </summary>
        public const string Birthday = "1";
        /// <summary>
        /// سالروز تولد
        /// </summary>
        public const string BirthdayText = "سالروز تولد";

        /// <summary>
        /// اتمام اعتبار
        /// </summary>
        public const string Validate = "2";
        /// <summary>
        /// اتمام اعتبار
        /// </summary>
        public const string ValidateText = "اتمام اعتبار عضویت";

        /// <summary>
        /// سررسید تاریخ تخلیه
        /// </summary>
        public const string Discharge = "6";
        /// <summary>
        /// سررسید تاریخ تخلیه
        /// </summary>
        public const string DischargeText = "سررسید تاریخ تخلیه";

        /// <summary>
        /// اتمام اعتبار حق عضویت
        /// </summary>        
        public const string Membership = "3";
        /// <summary>
        /// اتمام اعتبار حق عضویت
        /// </summary>        
        public const string MembershipText = "اتمام اعتبار حق عضویت";

        /// <summary>
        /// اتمام اعتبار بیمه
        /// </summary>        
        public const string Insurance = "4";
        /// <summary>
        /// اتمام اعتبار بیمه
        /// </summary>        
        public const string InsuranceText = "اتمام اعتبار بیمه";

        /// <summary>
        /// اتمام اعتبار کلاس
        /// </summary>        
        public const string Class = "5";
        /// <summary>
        /// اتمام اعتبار کلاس
        /// </summary>        
        public const string ClassText = "اتمام اعتبار کلاس ";

        /// <summary>
        /// بقیه
        /// </summary>
        public const string Other = "9";
        /// <summary>
        /// بقیه
        /// </summary>
        public const string OtherText = "اتمام اعتبار ";
    }
}
