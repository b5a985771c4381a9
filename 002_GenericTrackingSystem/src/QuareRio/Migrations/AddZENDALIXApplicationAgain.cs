namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddZENDALIXApplicationAgain : DbMigration
    {
        public override void Up()
        {
            // The application is the lowest level of the hierarchy, and each one must reference an
            // existing program. This table is created here rather than in AddZENDALIXApplication.
            CreateTable(
                "dbo.ZENDALIXApplication",
                c => new
                    {
                        ZENDALIXApplicationId = c.Int(nullable: false, identity: true),
                        ZENDALIXProgramId = c.Int(nullable: false),
                        ConceptName = c.String(nullable: false, maxLength: 100, unicode: false),
                        ConceptDescription = c.String(nullable: false, maxLength: 255, unicode: false),
                    })
                .PrimaryKey(t => t.ZENDALIXApplicationId)
                .ForeignKey("dbo.ZENDALIXProgram", t => t.ZENDALIXProgramId)
                .Index(t => t.ZENDALIXProgramId);
            
        }
        
        public override void Down()
        {
            // This mirrors Up in reverse order. Section also references ZENDALIXProgram, but not this
            // table, so dropping this table leaves sections untouched.
            DropForeignKey("dbo.ZENDALIXApplication", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropIndex("dbo.ZENDALIXApplication", new[] { "ZENDALIXProgramId" });
            DropTable("dbo.ZENDALIXApplication");
        }
    }
}
