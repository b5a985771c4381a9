namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class addZENDALIXProgramRef2 : DbMigration
    {
        public override void Up()
        {
            // Each reference row belongs to exactly one program. ZENDALIXProgramId is required and
            // indexed so that all references of a program can be looked up quickly.
            CreateTable(
                "dbo.ZENDALIXProgramRefs",
                c => new
                    {
                        ZENDALIXProgramRefId = c.Int(nullable: false, identity: true),
                        ZENDALIXProgramId = c.Int(nullable: false),
                        Name = c.String(),
                    })
                .PrimaryKey(t => t.ZENDALIXProgramRefId)
                .ForeignKey("dbo.ZENDALIXProgram", t => t.ZENDALIXProgramId)
                .Index(t => t.ZENDALIXProgramId);
            
        }
        
        public override void Down()
        {
            // This undoes Up in reverse order: first the constraint, then the index, then the
            // table.
            DropForeignKey("dbo.ZENDALIXProgramRefs", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropIndex("dbo.ZENDALIXProgramRefs", new[] { "ZENDALIXProgramId" });
            DropTable("dbo.ZENDALIXProgramRefs");
        }
    }
}
