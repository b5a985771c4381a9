namespace GenericTrackingSystem.Repository.Model
{
    /// <summary>
    /// A prop shown by a program page feature; the Prop* and Icon* members describe the prop's
    /// element for the page and are filled by the dashboard, not mapped from the entity.
    /// </summary>
    public class ProgramPageFeatureDetailDTO
    {
        public int ProgramPageFeatureDetailId { get; set; }
        public int ProgramPageFeatureId { get; set; }
        public int? PropId { get; set; }
        public string ShortName { get; set; }
        public string DisplayName { get; set; }
        public int DisplayOrder { get; set; }
        public string Default { get; set; }
        public string PropElementId { get; set; }
        public string PropElementTitle { get; set; }
        public string PropElementCssClass { get; set; }
        public string PropElementActionFunction { get; set; }
        public string PropElementType { get; set; }
        public string PropDataType { get; set; }
        public string PropDescription { get; set; }
        public string IconClass { get; set; }
        public string IconAlignment { get; set; }
    }
}
