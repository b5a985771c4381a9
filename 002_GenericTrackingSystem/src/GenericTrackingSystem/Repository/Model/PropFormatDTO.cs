/*
 * Holds a property's placement and formatting within one section. This covers grid row, column and
 * span, packed validation ids, alignment, class and icon, its own short name, description and
 * placeholder, and flags for auditing, internal use, copying and auto-populate.
 */
using System;
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class PropFormatDTO
    {
        public int PropFormatId { get; set; }
        public int SectionId { get; set; }
        public SectionDTO Section { get; set; }
        public int PropId { get; set; }
        public bool IsLast { get; set; }
        public int InRow { get; set;}
        public int InColumn { get; set;}
        public int ColSpan { get; set;}
        /// <summary>
        /// Multiple ids are packed into one string, as in PropConfigModel.
        /// </summary>
        public string ElementValidationIds { get; set;}
        public string AlignmentOnScreen { get; set;}
        public string ElementClassId { get; set;}
        public string IconClassId { get; set;}
        public string IconAlignment { get; set;}
        public string ShortName { get; set;}
        public string Description { get; set;}
        /// <summary>
        /// Nullable, so an unset value stays distinct from false.
        /// </summary>
        public bool? Required { get; set;}
        public string PlaceHolder { get; set;}
        public PropDTO Prop { get; set; }
        public List<string> ConfigurationIssues { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
        public bool IsAuditable { get; set; }
        public bool IsInternalUseOnly { get; set; }
        public bool IsDoNotCopy { get; set; }
        /// <summary>
        /// Nullable but initialized to false, so it is null only when set to null explicitly.
        /// </summary>
        public bool? AutoPopulate { get; set; } = false;
    }
}
