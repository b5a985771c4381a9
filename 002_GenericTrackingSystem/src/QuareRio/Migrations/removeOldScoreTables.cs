/*
 * Drops the dbo.PersonScores table in Up. Down rebuilds its columns, key, indexes and cascading
 * foreign keys, but not its rows.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class removeOldScoreTables : DbMigration
    {
        public override void Up()
        {
            // Constraints and indexes are removed before DropTable, in the reverse of the order
            // Down creates them.
            DropForeignKey("dbo.PersonScores", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropForeignKey("dbo.PersonScores", "PersonProfileId", "dbo.PersonProfile");
            DropIndex("dbo.PersonScores", new[] { "ZENDALIXProgramId" });
            DropIndex("dbo.PersonScores", new[] { "PersonProfileId" });
            DropTable("dbo.PersonScores");
        }
        
        public override void Down()
        {
            CreateTable(
                "dbo.PersonScores",
                c => new
                    {
                        PersonScoreId = c.Int(nullable: false, identity: true),
                        PersonProfileId = c.Int(nullable: false),
                        ZENDALIXProgramId = c.Int(nullable: false),
                        Score = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PersonScoreId);
            
            // The indexes are created before the foreign keys that use these columns.
            CreateIndex("dbo.PersonScores", "PersonProfileId");
            CreateIndex("dbo.PersonScores", "ZENDALIXProgramId");
            // With cascadeDelete, deleting a PersonProfile or ZENDALIXProgram row also deletes its
            // score rows.
            AddForeignKey("dbo.PersonScores", "PersonProfileId", "dbo.PersonProfile", "PersonProfileId", cascadeDelete: true);
            AddForeignKey("dbo.PersonScores", "ZENDALIXProgramId", "dbo.ZENDALIXProgram", "ZENDALIXProgramId", cascadeDelete: true);
        }
    }
}
