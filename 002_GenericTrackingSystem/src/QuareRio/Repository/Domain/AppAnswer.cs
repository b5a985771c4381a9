/*
 * Maps one row of the AppAnswers table to an answer of a score question in a program; it is tied
 * to its AppScore and its program only by the plain ids QuestionId and ProgramId, with no
 * navigation properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// An answer to a dashboard score question (AppScore) of a program.
    /// </summary>
    [Table("AppAnswers")]
    public class AppAnswer
    {
        /// <summary>
        /// The key has to be marked because AnswerId is neither Id nor AppAnswerId, so no naming
        /// rule would find it.
        /// </summary>
        [Key]
        public int AnswerId { get; set; }
        public string Answer { get; set; }
        public int QuestionId { get; set; }
        public int ProgramId { get; set; }
        public string CreatedByUserId { get; set; }
        public string ModifiedByUserId { get; set; }
        public bool Active { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public bool IsPublished { get; set; }
        public bool IsMultiSelect { get; set; }
        public int ElementType { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
