namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddZENDALIXProgram : DbMigration
    {
        public override void Up()
        {
            // Every program must belong to an existing system, and ZENDALIXSystemId is indexed for
            // lookups by system. The name and description limits match those of ZENDALIXSystem.
            CreateTable(
                "dbo.ZENDALIXProgram",
                c => new
                    {
                        ZENDALIXProgramId = c.Int(nullable: false, identity: true),
                        ZENDALIXSystemId = c.Int(nullable: false),
                        ConceptName = c.String(nullable: false, maxLength: 100, unicode: false),
                        ConceptDescription = c.String(nullable: false, maxLength: 255, unicode: false),
                    })
                .PrimaryKey(t => t.ZENDALIXProgramId)
                .ForeignKey("dbo.ZENDALIXSystem", t => t.ZENDALIXSystemId)
                .Index(t => t.ZENDALIXSystemId);
            
        }
        
        public override void Down()
        {
            // The foreign key is dropped before the index, and the index before the table. Any
            // application rows that reference programs must be removed before this runs.
            DropForeignKey("dbo.ZENDALIXProgram", "ZENDALIXSystemId", "dbo.ZENDALIXSystem");
            DropIndex("dbo.ZENDALIXProgram", new[] { "ZENDALIXSystemId" });
            DropTable("dbo.ZENDALIXProgram");
        }
    }
}
