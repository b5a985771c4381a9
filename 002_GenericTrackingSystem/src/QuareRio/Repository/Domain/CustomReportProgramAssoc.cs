/*
 * Ties a CustomReport to a ZENDALIXProgram with an Active flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class CustomReportProgramAssoc
{
    public Int32 CustomReportProgramAssocId { get; set; }

    /// <summary>
    /// Report, program and Active are columns 1 to 3 of one unique index, so a report and program
    /// pair can occur at most twice. For example, report 5 with program 2 can have one active and
    /// one inactive row, and a third row fails the index.
    /// </summary>
    [Index("IX_CRPA_Rep_Pgm", 1, IsUnique = true)]
    
    public Int32 CustomReportId { get; set; }
    public CustomReport CustomReport { get; set; }

    [Index("IX_CRPA_Rep_Pgm", 2, IsUnique = true)]
    public Int32 ZENDALIXProgramId { get; set; }
   
    [Index("IX_CRPA_Rep_Pgm", 3, IsUnique = true)]
        public Boolean Active { get; set; }
        
             
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
