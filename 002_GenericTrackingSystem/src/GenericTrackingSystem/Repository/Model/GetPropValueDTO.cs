/*
 * Carries one prop value for an application together with where it sits: its tab and section, and
 * an optional question, tab detail and group index that are null when absent. DeletePropValue is a
 * separate flag carried with the value.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class GetPropValueDTO
    {
        public int ZENDALIXApplicationId { get; set; }
        public int PropId { get; set; }
        public int? QuestionId { get; set; }
        public string DBValue { get; set; }
        public int TabId { get; set; }
        public int? TabDetailId { get; set; }
        public int? GroupIndex { get; set; }
        public int PropValueId { get;  set; }
        public bool DeletePropValue { get;  set; }
        public int SectionId { get;  set; }
    }
}
