/*
 * Names a page of one program and holds its features as ProgramPageFeature rows, which in turn
 * list the props each feature shows.
 */
using System;
using System.Collections.Generic;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A page of a program and the features it shows.
    /// </summary>
    public class ProgramPage
    {
        public int ProgramPageId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public int ZENDALIXProgramId { get; set; }
        public ZENDALIXProgram ZENDALIXProgram { get; set; }
        /// <summary>
        /// Starts null, as no initializer sets it, so readers need a null check unless the features
        /// were loaded.
        /// </summary>
        public List<ProgramPageFeature> ProgramPageFeatures { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
