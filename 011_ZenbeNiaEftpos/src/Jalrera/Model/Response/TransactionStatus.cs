namespace ZenbeNia.Eftpos.Jalrera.Model.Response
{
    /// <summary>
    /// Transaction Status
    /// </summary>
    public enum TransactionStatus
    {
        /// <summary>
        /// Completed
        /// </summary>
        TransactionCompleted = 1,

        /// <summary>
        /// Initialise
        /// </summary>
        Initialize = 2,

        /// <summary>
        /// Awaiting Interaction
        /// </summary>
        AwaitingUserInteraction = 3,

        /// <summary>
        /// Waiting For card
        /// </summary>
        WaitingForCard = 4,

        /// <summary>
        /// Processing Card
        /// </summary>
        CardProcessing = 5,

        /// <summary>
        /// Processing
        /// </summary>
        TransactionProcessing = 6,

        /// <summary>
        /// Processed
        /// </summary>
        TransactionProcessed = 7,

        /// <summary>
        /// Awaiting Signature
        /// </summary>
        AwaitingSignatureOk = 11
    }
}
