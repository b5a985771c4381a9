using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    /// <summary>
    /// Settings for one prop placed in a section or a tab, together with who may see or edit it.
    /// </summary>
    public class SavePropConfigDTO
    {
        /// <summary>
        /// SectionId and TabId are nullable; one of them names the container the prop sits in.
        /// </summary>
        public int? SectionId { get; set; }
        public int? TabId { get; set; }
        public int Id { get; set; }     // id of my section of tab containing the prop, for reevaluating the prop format/tab after saving it
        public int PropId { get; set; }    
        public bool IsLast { get; set; }
        public int InRow { get; set; }
        public int InColumn { get; set; }
        public int ColSpan { get; set; }
        
        public string ElementValidationIds { get; set; }    

        public string AlignmentOnScreen { get; set; }

        public string ElementClassId { get; set; }
        public string IconClassId { get; set; }
        public string IconAlignment { get; set; }

        // prop title on the page
        public string ShortName { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Null means no explicit required value is given.
        /// </summary>
        public bool? Required { get; set; }

        public string PlaceHolder { get; set; }

        public bool IsAuditable { get; set; }
        public bool IsInternalUseOnly { get; set; }
        public bool IsDoNotCopy { get; set; }

        // people who can view/edit this prop and their access level
        public List<PersonPropDTO> PersonProps { get; set; }
    }
}
