/*
 * Holds one entry of a list: its stored and shown text, display order, active flag, an optional
 * score link and score value, and audit fields.
 */
using System;
using QuareRio.Repository.Domain;

namespace GenericTrackingSystem.Repository.Model
{
    public class PropListValueDTO
    {
        public int PropListValueId { get; set; }
        public int PropListId { get; set; }
        public string DBValue { get; set; }
        public string DisplayValue { get; set; }
        public int DisplayOrder { get; set; }
        public bool Active { get; set; }
        public int? ScoreId { get; set; }
        /// <summary>
        /// Decimal and nullable, so an entry may carry no score.
        /// </summary>
        public decimal? ScoreValue { get; set; }
        public PropListDTO PropList { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
