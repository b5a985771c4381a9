/*
 * Creates dbo.UIProps, a join table that links rows of dbo.UI to rows of dbo.Prop and carries a
 * Sort value, so dbo.UI and dbo.Prop must already exist when Up runs.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddUIProps : DbMigration
    {
        public override void Up()
        {
            // With cascadeDelete false, deleting a UI or Prop row that is still referenced here
            // fails instead of removing its UIProps rows.
            CreateTable(
                "dbo.UIProps",
                c => new
                    {
                        UIPropId = c.Int(nullable: false, identity: true),
                        PropId = c.Int(nullable: false),
                        UIId = c.Int(nullable: false),
                        Sort = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.UIPropId)
                .ForeignKey("dbo.Prop", t => t.PropId, cascadeDelete: false)
                .ForeignKey("dbo.UI", t => t.UIId, cascadeDelete: false)
                .Index(t => t.UIId)
                .Index(t => t.PropId);
            
        }
        
        public override void Down()
        {
            // Foreign keys and indexes are removed before the table they belong to.
            DropForeignKey("dbo.UIProps", "UIId", "dbo.UI");
            DropForeignKey("dbo.UIProps", "PropId", "dbo.Prop");
            DropIndex("dbo.UIProps", new[] { "PropId" });
            DropIndex("dbo.UIProps", new[] { "UIId" });
            DropTable("dbo.UIProps");
        }
    }
}
