/*
 * Defines a PropCalc rule on a property: the action it runs, an active flag, related properties,
 * the values for the action, and the person rules that scope it.
 */
using System;
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class PropCalcDTO
    {
        public int PropCalcId { get; set; }
        public int PropId { get; set; }
        public int PropCalcActionId { get; set; }
        public PropCalcActionDTO PropCalcAction { get; set; }
        public bool Active { get; set; }
        public List<PropDTO> Props { get; set; }
        public List<PropCalcActionValueDTO> PropCalcActionValues { get; set; }
        public List<PersonRuleDTO> PersonRules { get; set; }
        public Guid UserGuid { get; set; }
    }
}
