using System;
using System.Collections.Generic;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A calculation on a prop: the action it runs and the props it reads.
    /// </summary>
    public class PropCalc
    {
        public int PropCalcId { get; set; }
        public int PropId { get; set; }
        public Prop Prop { get; set; }
        public int PropCalcActionId { get; set; }
        public PropCalcAction PropCalcAction { get; set; }
        public bool Active { get; set; }
        public List<PropCalcActionValue> PropCalcActionValues { get; set; }
        public List<PropCalcProp> PropCalcProps { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
