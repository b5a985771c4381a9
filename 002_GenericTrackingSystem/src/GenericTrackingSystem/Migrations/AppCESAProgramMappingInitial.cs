using System;
using System.Data.Entity.Migrations;

namespace GenericTrackingSystem.Migrations
{
    public partial class AppCESAProgramMappingInitial : DbMigration
    {
        /// <summary>
        /// Creates the table that maps a person profile to a ZENDALIX program, with an optional ZENDALIX
        /// application id.
        /// </summary>
        public override void Up()
        {
            // ZENDALIXApplicationId is nullable and has no foreign key or index, so the database does
            // not check it against any table.
            CreateTable(
                "dbo.QuareRioEsaProgramMapping",
                c => new
                    {
                        QuareRioEsaProgramMappingId = c.Int(nullable: false, identity: true),
                        ZENDALIXProgramId = c.Int(nullable: false),
                        PersonProfileId = c.Int(nullable: false),
                        ZENDALIXApplicationId = c.Int(),
                    })
                .PrimaryKey(t => t.QuareRioEsaProgramMappingId)
                .ForeignKey("dbo.ZENDALIXProgram", t => t.ZENDALIXProgramId)
                .ForeignKey("dbo.PersonProfile", t => t.PersonProfileId)
                .Index(t => t.ZENDALIXProgramId)
                .Index(t => t.PersonProfileId);
        }

        public override void Down()
        {
            // Foreign keys are dropped before their indexes and the table, because the table
            // cannot be dropped while constraints still reference it.
            DropForeignKey("dbo.QuareRioEsaProgramMapping", "PersonProfileId", "dbo.PersonProfile");
            DropForeignKey("dbo.QuareRioEsaProgramMapping", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropIndex("dbo.QuareRioEsaProgramMapping", new[] { "PersonProfileId" });
            DropIndex("dbo.QuareRioEsaProgramMapping", new[] { "ZENDALIXProgramId" });
            DropTable("dbo.QuareRioEsaProgramMapping");
        }
    }
}
