namespace QuareLio
{
    /// <summary>
    /// نوع چک
    /// </summary>
    public enum ChequeType
    {
        /// <summary>
        /// حواله
        /// </summary>
        Transfer = 0,
        /// <summary>
        /// نقدی
        /// </summary>
        Paid = 1,
        /// <summary>
        /// Transfer is 0, so an unset ChequeType reads as Transfer.
        /// </summary>
        NearCash = 2
    }
}
