/*
 * Maps one row of the AppScores table to a score question of a program; QuestionId is the key that
 * AppAnswer rows point back to through their own QuestionId, and the program is referred to only
 * by ProgramId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A dashboard score question of a program; its answers are AppAnswer rows.
    /// </summary>
    [Table("AppScores")]
    public class AppScore
    {
        /// <summary>
        /// Marked because QuestionId is neither Id nor AppScoreId, so no naming rule would find the
        /// key.
        /// </summary>
        [Key]
        public int QuestionId { get; set; }
        public string Question { get; set; }
        public int ProgramId { get; set; }
        public string CreatedByUserId { get; set; }
        public string ModifiedByUserId { get; set; }
        public bool Active { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public bool IsPublished { get; set; }
        public bool IsScoreTotalDisplayed { get; set; }
        public string AlignmentOnScreen { get; set; }
        public string AnswersAlignmentOnScreen { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
