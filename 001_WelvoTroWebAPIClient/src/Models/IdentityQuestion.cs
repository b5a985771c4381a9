namespace WelvoTro.WebAPI.Client.Models
{
    using System.Collections.Generic;

    /// <summary>
    /// One identity-verification question with its choices.
    /// </summary>
    public partial class IdentityQuestion
    {
        /// <summary>
        /// The question.
        /// </summary>
        public string Question { get; set; }

        /// <summary>
        /// The choices; an answer is the index of one.
        /// </summary>
        public IList<string> Choices { get; set; }
    }
}
