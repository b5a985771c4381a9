namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class AddSubSectionProps : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.SubSectionProps",
                c => new
                    {
                        SubSectionPropsId = c.Int(nullable: false, identity: true),
                        PropId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.SubSectionPropsId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.PropId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.SubSectionProps", "PropId", "dbo.Prop");
            DropIndex("dbo.SubSectionProps", new[] { "PropId" });
            DropTable("dbo.SubSectionProps");
        }
    }
}
