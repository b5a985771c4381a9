namespace WelvoTro.WebAPI.Client.Models
{
    using System.Collections.Generic;

    /// <summary>
    /// The identity-verification questions retrieved for a user.
    /// </summary>
    public partial class ExperianQuestionAnswer : GeneralResponse
    {
        /// <summary>
        /// The verification session ID to answer the questions with.
        /// </summary>
        public string SessionId { get; set; }

        /// <summary>
        /// The questions.
        /// </summary>
        public IList<IdentityQuestion> Questions { get; set; }
    }
}
