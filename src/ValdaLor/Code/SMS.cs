namespace ValdaLor.Code
{
    /// <summary>
    /// SMS sending settings, read at start-up by Utils.InitValues.
    /// </summary>
    public static class SMS
    {
        /// <summary>
        /// Loads the saved settings of the sections in Spec.SMSSectionList. This product defines
        /// no SMS section (the list is empty and Spec.InitSettings removes the SMS settings tab),
        /// so there is nothing to read.
        /// </summary>
        public static void ReadDB()
        {
        }
    }

    /// <summary>
    /// The operations an SMS can be sent for; DbHelper.ToSmsSection maps document types onto them.
    /// </summary>
    public enum SMSSections
    {
        Receive,
        Pay,
        Fund,
        Harvest,
        Income,
        AddCreditor,
        AddDebtor,
        InvEntry,
        InvExit,
        InvInBack,
        InvOutBack,
        FactorBuy,
        FactorSell,
        FactorBack,
        FactorReturn,
        FactorPrv
    }
}
