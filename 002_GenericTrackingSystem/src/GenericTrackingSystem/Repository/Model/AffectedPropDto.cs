/*
 * Carries one dependency between questionnaire props: what triggers it, which prop and question it
 * affects, and the visibility, requirement and trigger value to apply.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class AffectedPropDto
    {
        public string TriggeringElementType { get; set; }
        public int TriggeringPropId { get; set; }
        public int TriggeringQuestionId { get; set; }
        public int AffectedPropId { get; set; }
        public int AffectedQuestionId { get; set; }
        public bool IsVisible { get; set; }
        public bool IsRequired { get; set; }
        public string? RequiredValueToChange { get; set; }
    }
}
