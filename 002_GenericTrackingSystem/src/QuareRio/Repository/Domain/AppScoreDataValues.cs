/*
 * Maps one row of the AppScoreDataValues table, recording the place a person gave one application
 * for one prop; person, application and prop are held as plain ids.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A reviewer's placing of one application for a score prop.
    /// </summary>
    [Table("AppScoreDataValues")]
    public class AppScoreDataValues
    {
        /// <summary>
        /// Marked because AppScoreDataId matches neither Id nor AppScoreDataValuesId.
        /// </summary>
        [Key]
        public int AppScoreDataId { get; set; }
        public int PropId { get; set; }
        public int PeopleId { get; set; }
        public int ZendalixApplicationId { get; set; }
        public int PlaceNumber { get; set; }
        public string Token { get; set; }
        public string ReviewType { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public bool IsWinterSession { get; set; }
        public int CreatedById { get; set; }
        /// <summary>
        /// Non-nullable, so a row saved without it set holds DateTime.MinValue, unlike the nullable
        /// CreatedDate.
        /// </summary>
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
