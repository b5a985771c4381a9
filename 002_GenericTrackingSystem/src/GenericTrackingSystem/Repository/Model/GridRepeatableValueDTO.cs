/*
 * Holds one cell value of a repeating grid for an application, located by prop, row and container
 * property. It also carries its update details, its related objects and its per-profile
 * privileges.
 */
using System;
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class GridRepeatableValueDTO
    {
        public int ZENDALIXApplicationId { get; set; }
        public int PropId { get; set; }
        public int Row { get; set; }
        public int GridRepeatableContainerPropertyId { get; set; }
        public string DBValue { get; set; }

        /// <summary>
        /// RowVersion is a byte array that stays null until set.
        /// </summary>
        public byte[] RowVersion { get; set; }
        public string LastUpdatedByUsername { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
        /// <summary>
        /// Two privilege lists exist side by side. GridRepeatableValuePersonProfilePrivilegeDTOs
        /// starts null, while GridRepeatableValuePersonProfilePrivileges starts empty, so code
        /// reading the first has to allow for null.
        /// </summary>
        public List<GridRepeatableValuePersonProfilePrivilegeDTO> GridRepeatableValuePersonProfilePrivilegeDTOs { get; set; }

        public int GridRepeatableValueId { get; set; }
        public GridRepeatableContainerPropertyDTO GridRepeatableContainerProperty { get; set; }
        public PropDTO Prop { get; set; }
        public ZENDALIXApplicationDTO ZENDALIXApplication { get; set; }
        public int? QuestionId { get; set; }
        public int PeopleId { get; set; }
        public List<GridRepeatableValuePersonProfilePrivilegeDTO> GridRepeatableValuePersonProfilePrivileges { get; set; } = new List<GridRepeatableValuePersonProfilePrivilegeDTO>();

        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
    }
}
