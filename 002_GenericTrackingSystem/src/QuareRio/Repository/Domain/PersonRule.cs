/*
 * Plain entity with no fluent configuration; PersonRuleId is its key by convention, and only
 * GridRepeatableContainerPropertyId may be null.
 */
namespace QuareRio.Repository.Domain
{
    public class PersonRule
    {
        public int PersonRuleId { get; set; }
        public int PropCalcId { get; set; }
        public int SectionId { get; set; }
        public int PersonProfileId { get; set; }
        public int? GridRepeatableContainerPropertyId { get; set; }           
        public bool Active { get; set; }
    }

}
