namespace WelvoTro.WebAPI.Client.Models
{
    /// <summary>
    /// A security question and the user's answer to it.
    /// </summary>
    public partial class RBMFASecurityQuestionsAnswer
    {
        /// <summary>
        /// The question's ID.
        /// </summary>
        public int QuestionId { get; set; }

        /// <summary>
        /// The question.
        /// </summary>
        public string Question { get; set; }

        /// <summary>
        /// The user's answer.
        /// </summary>
        public string Answer { get; set; }
    }
}
