/*
 * Bundles the inputs for one rule: the function call, a value, condition ids packed into one
 * string, target property ids, a message, and grid and section ids.
 */
using System.Collections.Generic;
using QuareRio.Repository.Model;

namespace GenericTrackingSystem.Repository.Model
{
    public class PropCalcRuleParameterModel
    {
        public string FunctionCall { get; set; }
        public string Value { get; set; }
        public string ConditionIds { get; set; }
        public List<int> TargetPropIds { get; set; }
        public string Message { get; set; }
        public List<int> GridIds { get; set; }
        public List<int> SectionIds { get; set; }
    }
}
