/*
 * Names one prop that a calculation reads as input, by PropCalcId and PropId, with an Active flag
 * and audit stamps.
 */
using System;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A prop a calculation reads.
    /// </summary>
    public class PropCalcProp
    {
        public int PropCalcPropId { get; set; }
        public int PropCalcId { get; set; }
        public PropCalc PropCalc { get; set; }
        /// <summary>
        /// This is the input prop; the prop being calculated is the one in PropCalc.PropId.
        /// </summary>
        public int PropId { get; set; }
        public Prop Prop { get; set; }
        public bool Active { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
