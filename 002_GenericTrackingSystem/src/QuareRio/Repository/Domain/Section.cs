/*
 * Defines a section of one program's form with a name, an optional display order and its
 * PropFormat rows, which place the props in it.
 */
using System;
using System.Collections.Generic;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A section of a program's form; its props are placed by PropFormats.
    /// </summary>
    public class Section
    {
        public int SectionId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Nullable, so a section may have no set position among the program's sections.
        /// </summary>
        public int? DisplayOrder { get; set; }
        public int ZENDALIXProgramId { get; set; }
        public ZENDALIXProgram ZENDALIXProgram { get; set; }
        public List<PropFormat> PropFormats { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
