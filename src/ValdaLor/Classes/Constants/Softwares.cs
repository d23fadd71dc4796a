namespace ValdaLor.Classes.Constants
{
    /// <summary>
    /// The maker's products; Spec.Software names the running one.
    /// </summary>
    public enum Softwares
    {
        Accounting,
        AccountingPlus,
        Inventory,
        AS,
        Guard,
        Password
    }

    /// <summary>
    /// Product families; Spec.SoftwareGroup names the running product's one.
    /// </summary>
    public enum SoftwareGroups
    {
        Salary,
        Tools
    }
}
