namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class AddSubSections : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.SubSection",
                c => new
                    {
                        SubSectionId = c.Int(nullable: false, identity: true),
                        ObjId = c.Int(nullable: false),
                        SectionID = c.Int(nullable: false),
                        Name = c.String(maxLength: 150, unicode: false),
                    })
                .PrimaryKey(t => t.SubSectionId)
                .ForeignKey("dbo.Obj", t => t.ObjId)
                .ForeignKey("dbo.Section", t => t.SectionID)
                .Index(t => t.SectionID)
                .Index(t => t.ObjId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.SubSection", "SectionID", "dbo.Section");
            DropForeignKey("dbo.SubSection", "ObjId", "dbo.Obj");
            DropIndex("dbo.SubSection", new[] { "ObjId" });
            DropIndex("dbo.SubSection", new[] { "SectionID" });
            DropTable("dbo.SubSection");
        }
    }
}
