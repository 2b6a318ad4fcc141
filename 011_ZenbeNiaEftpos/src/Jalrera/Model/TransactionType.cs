namespace ZenbeNia.Eftpos.Jalrera.Model
{
    /// <summary>
    /// Transaction Type
    /// </summary>
    public enum TransactionType
    {
        /// <summary>
        /// Transaction
        /// </summary>
        Transaction,

        /// <summary>
        /// Settlement
        /// </summary>
        Settlement,

        /// <summary>
        /// Logon
        /// </summary>
        Logon,

        /// <summary>
        /// Cancel Transaction
        /// </summary>
        CancelTransaction,

        /// <summary>
        /// Query Transaction
        /// </summary>
        QueryTransaction,

        /// <summary>
        /// Approve Signature
        /// </summary>
        ApproveSignature
    }
}
