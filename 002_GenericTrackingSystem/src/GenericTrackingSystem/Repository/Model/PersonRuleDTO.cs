/*
 * Ties a PropCalc rule to a section and a person profile; the grid container id is nullable and
 * may be left null.
 */
using Newtonsoft.Json;

namespace GenericTrackingSystem.Repository.Model
{
    public class PersonRuleDTO
    {
        public int PropCalcId { get; set; }
        public int SectionId { get; set; }
        public int PersonProfileId { get; set; }
        public int? GridRepeatableContainerPropertyId { get; set; }
    }
}
