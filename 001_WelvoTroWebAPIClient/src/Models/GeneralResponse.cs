namespace WelvoTro.WebAPI.Client.Models
{
    /// <summary>
    /// The outcome of an operation.
    /// </summary>
    public partial class GeneralResponse
    {
        /// <summary>
        /// Whether the operation succeeded (or the checked thing holds).
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// Why it did not, or a note on the outcome.
        /// </summary>
        public string Message { get; set; }
    }
}
