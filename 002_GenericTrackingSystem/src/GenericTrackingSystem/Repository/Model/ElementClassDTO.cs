/*
 * Describes a CSS class option for controls, whose ClassString ControlPropDTO joins into its class
 * list, and the element types it applies to.
 */
using System;
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class ElementClassDTO
    {
        public int ElementClassId { get; set; }
        public string ShortName { get; set; }
        public string ClassString { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Only this assembly can set Active; ControlPropDTO.ElementClasses keeps only active
        /// classes, so inactive ones are dropped there.
        /// </summary>
        public bool Active { get; internal set; }

        public int? ElementTypeId { get; set; }
        public ElementTypeDTO ElementType { get; set; }

        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }

        public virtual List<ElementClassElementTypeDTO> ElementClassElementTypes { get; set; }
    }
}
