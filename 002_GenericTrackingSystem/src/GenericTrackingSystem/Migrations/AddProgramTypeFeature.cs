/*
 * Creates dbo.ProgramTypes and gives dbo.ZENDALIXProgram a nullable ProgramTypeId foreign key to
 * it; Down removes the key, index and column before dropping the table.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddProgramTypeFeature : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.ProgramTypes",
                c => new
                    {
                        ProgramTypeId = c.Int(nullable: false, identity: true),
                        Name = c.String(),
                        UrlPath = c.String(),
                        IsDeleted = c.Boolean(nullable: false, defaultValue: false),
                    })
                .PrimaryKey(t => t.ProgramTypeId);
            
            // Nullable, so programs existing before this migration keep a null type.
            AddColumn("dbo.ZENDALIXProgram", "ProgramTypeId", c => c.Int());
            CreateIndex("dbo.ZENDALIXProgram", "ProgramTypeId");
            AddForeignKey("dbo.ZENDALIXProgram", "ProgramTypeId", "dbo.ProgramTypes", "ProgramTypeId");
        }
        
        public override void Down()
        {
            // The key goes first, since SQL Server will not drop dbo.ProgramTypes while it is
            // still referenced.
            DropForeignKey("dbo.ZENDALIXProgram", "ProgramTypeId", "dbo.ProgramTypes");
            DropIndex("dbo.ZENDALIXProgram", new[] { "ProgramTypeId" });
            DropColumn("dbo.ZENDALIXProgram", "ProgramTypeId");
            DropTable("dbo.ProgramTypes");
        }
    }
}
