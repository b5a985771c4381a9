/*
 * Describes how one Prop shows on a Tab: title, placeholder, row, column, span, alignment and icon
 * settings.
 */
namespace QuareRio.Repository.Domain
{
    public class TabProp
    {
        public int TabPropId { get; set; }
        public int PropId { get; set; }
        public Prop Prop { get; set; }
        public int TabId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Nullable, so a row can leave Required unset instead of false.
        /// </summary>
        public bool? Required { get; set; }
        public string Placeholder { get; set; }
        public int InRow { get; set; }
        public int InColumn { get; set; }
        public int ColumnSpan { get; set; }
        /// <summary>
        /// Both id lists are kept as single strings; nothing here parses or checks them.
        /// </summary>
        public string ElementClassIds { get; set; }
        public string ElementValidationIds { get; set; }
        public string AlignmentOnScreen { get; set; }
        public int? IconClassId { get; set; }
        public string IconAlignment { get; set; }
    }

}
