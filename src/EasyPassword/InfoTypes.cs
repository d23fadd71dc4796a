namespace EasyPassword
{
    /// <summary>
    /// Numbering starts at 1, so default(InfoTypes), which is 0, matches no kind. Keep these
    /// numbers stable if they are stored.
    /// </summary>
    public enum InfoTypes
    {
        /// <summary>
        ///  ورود
        /// </summary>
        Login = 1,
        /// <summary>
        /// حساب
        /// </summary>
        Account = 2,
        /// <summary>
        /// متن
        /// </summary>
        Text = 3,
        /// <summary>
        /// رمز
        /// </summary>
        Crypto = 4,
        /// <summary>
        /// شخصی
        /// </summary>
        Personal = 5,
        /// <summary>
        /// سایر
        /// </summary>
        Other = 6,
    }
}
