namespace ActivationLicensing
{
    /// <summary>
    /// Result of LicenseValidator.ValidateKey: correct, serial wrong, serial mismatch, machine
    /// key mismatch, system (clock) error, expired.
    /// </summary>
    public enum ValidationResult
    {
        正確,
        序號錯誤,
        序號不符,
        機碼不符,
        系統錯誤,
        過期
    }
}
