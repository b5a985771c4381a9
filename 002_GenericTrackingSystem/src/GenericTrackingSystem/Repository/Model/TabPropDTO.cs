/*
 * Places a prop on a tab at a row, column and span, and lets the tab override four of the prop's
 * settings: title, description, placeholder and required. Each override follows one pattern: a
 * private field holds the tab's own value, an Is...Inherit property is true when no value is set
 * and Prop exists, and the getter then returns the prop's value.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class TabPropDTO
    {
        public int TabPropId { get; set; }
        public int PropId { get; set; }
        public PropDTO Prop { get; set; }
        public int TabId { get; set; }
        public TabDTO Tab { get; set; }
        /// <summary>
        /// Starts empty, so a new instance inherits the title as soon as Prop is assigned; setting
        /// it to null or an empty string later brings inheritance back.
        /// </summary>
        private string _title = "";
        public bool IsTitleInherit => string.IsNullOrEmpty(_title) && Prop != null;   // no overridden title, use Prop.ShortName
        public string Title
        {
            // With Prop null, the getter returns the field as it is, so an unset title reads as an
            // empty string.
            get => IsTitleInherit ? Prop.ShortName : _title;
            set => _title = value;
        }
        public int InRow { get; set; }
        public int InColumn { get; set; }
        public int ColumnSpan { get; set; }
        public string ElementClassIds { get; set; }
        public string ElementValidationIds { get; set; }

        public string AlignmentOnScreen { get; set; }

        private string _description = "";
        public string Description
        {
            get => IsDescriptionInherit ? Prop.Description : _description;
            set => _description = value;
        }
        public bool IsDescriptionInherit => string.IsNullOrEmpty(_description) && Prop != null;   // no overridden description, use Prop.Description

        private string _placeholder = "";
        public string Placeholder
        {
            get => IsPlaceholderInherit ? Prop.PlaceHolder : _placeholder;
            set => _placeholder = value;
        }
        public bool IsPlaceholderInherit => string.IsNullOrEmpty(_placeholder) && Prop != null;   // no overridden placeholder, use Prop.PlaceHolder

        /// <summary>
        /// Only null counts as no override, so an explicit false is kept. For example,
        /// Prop.Required true and _required false give false, and setting null again brings back
        /// true.
        /// </summary>
        private bool? _required = null;
        public bool? Required
        {
            get => IsRequiredInherit ? Prop.Required : _required;
            set => _required = value;
        }
        public bool IsRequiredInherit => !_required.HasValue && Prop != null;   // no overridden required flag, use Prop.Required
        public int? IconClassId { get; set; }
        public IconClassDTO IconClass { get; set; }
        public string IconAlignment { get; set; }
    }
}
