/*
 * Feeds the property layout admin with the parent entity name, the highest row number and the rows
 * of placed properties. It also carries lookup lists for element types, properties, validations,
 * profiles and access levels.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class PropConfigAdminModel
    {
        public string ParentEntityName { get; set; }
        public int MaxRowNumber { get; set; }
        public List<PropConfigRowModel> Rows { get; set; }
        public List<ElementTypeDTO> ElementTypes { get; set; }
        public List<PropDTO> Props { get; set; }
        public List<ElementValidationDTO> ElementValidations { get;set; }
        public List<PersonProfileDTO> PersonProfiles { get;set; }
        public List<PersonPropAccessDTO> PersonPropAccesses { get; set; }
        public List<ElementTypePersonPropAccessDTO> ElementTypePersonPropAccess { get; set; }
        public bool HasProperties { get; set; }

    }
}
