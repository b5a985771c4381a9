/*
 * Adds Enddate to the PropDisplay unique index IX_PropProgram, so a PropId and ZENDALIXProgramId
 * pair may recur once for each Enddate value.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class propFormatUniqeIdxUpdate : DbMigration
    {
        public override void Up()
        {
            // The index keeps its name, so the old one must be dropped before the new one is
            // created.
            DropIndex("dbo.PropDisplay", "IX_PropProgram");
            CreateIndex("dbo.PropDisplay", new[] { "PropId", "ZENDALIXProgramId", "Enddate" }, unique: true, name: "IX_PropProgram");
        }
        
        /// <summary>
        /// Fails while any PropId/ZENDALIXProgramId pair has more than one row.
        /// </summary>
        public override void Down()
        {
            DropIndex("dbo.PropDisplay", "IX_PropProgram");
            CreateIndex("dbo.PropDisplay", new[] { "PropId", "ZENDALIXProgramId" }, unique: true, name: "IX_PropProgram");
        }
    }
}
