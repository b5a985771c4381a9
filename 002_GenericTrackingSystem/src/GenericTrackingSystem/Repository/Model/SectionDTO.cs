/*
 * Describes a section within a ZENDALIX program, with its prop formats, audit ids and timestamps,
 * and row containers that group props by row number. A PropModelContainer pairs an ObjPropValue
 * from the QuareRio domain with a ControlPropDTO, so each entry in a row carries both objects
 * together.
 */
using System;
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class SectionDTO
    {
        public int SectionId { get; set; }
        public string ShortName { get; set; }
        public int ZENDALIXProgramId { get; set; }
        /// <summary>
        /// DisplayOrder is nullable, so any sorting must handle sections that have no order.
        /// </summary>
        public int? DisplayOrder { get; set; }
        public string Description { get; set; }

        public ZENDALIXProgramDTO ZENDALIXProgram { get; set; }

        /// <summary>
        /// Starts empty, unlike Rows, which is null until assigned.
        /// </summary>
        public List<PropFormatDTO> PropFormats { get; set; } = new List<PropFormatDTO>();

        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }

        public bool HasSection { get; set; }

        // used for the list page only
        public string ZENDALIXProgramName { get; set; }


        // for generated template
        public List<SectionRowContainer> Rows { get; set; }
    }

    public class SectionRowContainer
    {        
        public int RowNumber { get; set;}
        public List<PropModelContainer> Props { get; set; }
    }
    public class PropModelContainer
    {
        public QuareRio.Repository.Domain.ObjPropValue ObjPropValue { get; set; }
        public ControlPropDTO ControlProp { get; set; }
    }
}
