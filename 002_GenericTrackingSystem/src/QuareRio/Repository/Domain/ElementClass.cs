/*
 * Describes a named class string for elements, with an active flag and an optional ElementType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using AutoMapper.Configuration.Annotations;

namespace QuareRio.Repository.Domain
{
    public class ElementClass
    {
        public int ElementClassId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public string ClassString { get; set; }
        public bool Active { get; set; }

        /// <summary>
        /// Nullable, so a class may have no single ElementType; the ElementClassElementTypes list
        /// below links it to many types through a join entity.
        /// </summary>
        public int? ElementTypeId { get; set; }
        public ElementType ElementType { get; set; }

        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }

        public virtual List<ElementClassElementType> ElementClassElementTypes { get; set; }
    }
}
