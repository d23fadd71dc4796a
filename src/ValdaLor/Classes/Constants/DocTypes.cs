namespace ValdaLor.Classes.Constants
{
    /// <summary>
    /// Kinds of accounting, inventory and invoice documents.
    /// </summary>
    public enum DocTypes
    {
        Received,
        Pay,
        Fund,
        Harvest,
        Income,
        Cost,
        BuyCheck,
        SellCheck,
        Transfer,
        Wage,
        Creditor,
        Debtor,
        Enter,
        Exit,
        InBack,
        OutBack,
        BuyFactor,
        SellFactor,
        BackFactor,
        ReturnFactor,
        PreSellFactor
    }

    /// <summary>
    /// Kinds of financial documents; DbHelper.ToFinanceType maps document types onto them.
    /// </summary>
    public enum FinanceTypes
    {
        Received,
        Pay,
        Fund,
        Harvest,
        Income,
        Cost,
        BuyCheck,
        SellCheck,
        Transfer,
        Wage
    }
}
