/*
 * Holds one stored value of a property for an application, placed by tab, optional tab detail,
 * question and group index. It also carries audit data, nested objects and per-profile privileges.
 */
using System;
using System.Collections.Generic;
using QuareRio.Repository.Model;

namespace GenericTrackingSystem.Repository.Model
{
    public class PropValueDTO
    {
        public int ZENDALIXApplicationId { get; set; }
        public int PropId { get; set; }
        public int? QuestionId { get; set; }
        /// <summary>
        /// The value is held as a string, whatever the property's data type.
        /// </summary>
        public string DBValue { get; set; }
        public PropDTO Prop { get; set; }
        public AuditLogDTO AuditLog { get; set; }
        public int TabId { get; set; }
        public int? TabDetailId { get; set; }
        public int? GroupIndex { get; set; }
        public int? PropValueId { get; set; }
        public bool DeletePropValue { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
        public ZENDALIXApplicationDTO ZENDALIXApplication { get; set; }
        public TabDetailDTO TabDetail { get; set; }
        /// <summary>
        /// Starts as an empty list, so privileges can be added without creating it first.
        /// </summary>
        public List<PropValuePersonProfilePrivilegeDTO> PropValuePersonProfilePrivilege { get; set; } = new List<PropValuePersonProfilePrivilegeDTO>();
    }
}
