/*
 * Describes a tab for list and generator use, with its details, prop formats, tab props and
 * sections. The prop count and CanDelete are worked out from TabProps on every read, and TabProps,
 * Sections and ProgramName can only be set inside their assembly.
 */
using System.Collections.Generic;
using System.Linq;

namespace GenericTrackingSystem.Repository.Model
{
    public class TabViewModel
    {
        public int TabId { get; set; }
        public string TabMainTitle { get; set; }
        public string TabDescription { get; set; }
        public int TabPropCount => TabProps.Count;
        /// <summary>
        /// True only when TabProps is empty; for example, three tab props give a count of 3 and
        /// false.
        /// </summary>
        public bool CanDelete => !TabProps.Any();
        public string ProgramName { get; internal set; }

        // used by generator only
        public PropDTO Prop { get; set; }
        public List<TabDetailViewModel> TabDetails { get; set; } = new List<TabDetailViewModel>();
        public List<PropFormatDTO> PropFormats { get; set; } = new List<PropFormatDTO>();
        public List<TabPropDTO> TabProps { get; internal set; } = new List<TabPropDTO>();
        public List<SectionDTO> Sections { get; internal set; } = new List<SectionDTO>();
    }
}
