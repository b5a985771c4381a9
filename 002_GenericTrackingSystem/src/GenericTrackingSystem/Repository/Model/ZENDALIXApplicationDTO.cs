/*
 * Describes one ZENDALIX application within a program: names, separate status, archived and
 * deleted flags, creation and update audit fields, and its tab details and sections.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace GenericTrackingSystem.Repository.Model
{
    public class ZENDALIXApplicationDTO
    {

        public int ZENDALIXApplicationId { get; set; }
        public int ZENDALIXProgramId { get; set; }
        /// <summary>
        /// Navigation object for ZENDALIXProgramId. It can be left unset even when the id is filled.
        /// </summary>
        public ZENDALIXProgramDTO ZENDALIXProgram { get; set; }

        public string ShortName { get; set; }
        public string Description { get; set; }
        public bool Status { get; set; }
        public bool IsArchived { get; set; }

        public bool IsDeleted { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }

        /// <summary>
        /// Both lists start empty, so they can be enumerated or added to without a null check.
        /// </summary>
        public List<TabDetailDTO> TabDetails { get; set; } = new List<TabDetailDTO>();

        public List<SectionDTO> Sections { get; set; } = new List<SectionDTO>();
    }

}
