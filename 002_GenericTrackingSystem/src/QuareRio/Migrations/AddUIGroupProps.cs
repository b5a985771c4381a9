/*
 * Creates dbo.UIGroupProps, whose rows pair a UIGroup with a Section and a GroupSeqNbr, with a
 * foreign key and an index on each link; Down drops the keys, then the indexes, then the table.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddUIGroupProps : DbMigration
    {
        public override void Up()
        {
            // The database assigns UIGroupPropId as an identity value, and both foreign key
            // columns get their own index.
            CreateTable(
                "dbo.UIGroupProps",
                c => new
                    {
                        UIGroupPropId = c.Int(nullable: false, identity: true),
                        UIGroupId = c.Int(nullable: false),
                        SectionId = c.Int(nullable: false),
                        GroupSeqNbr = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.UIGroupPropId)
                .ForeignKey("dbo.Section", t => t.SectionId)
                .ForeignKey("dbo.UIGroups", t => t.UIGroupId)
                .Index(t => t.UIGroupId)
                .Index(t => t.SectionId);
            
        }
        
        public override void Down()
        {
            // Foreign keys are removed first, so no constraint is left on the table when it is
            // dropped.
            DropForeignKey("dbo.UIGroupProps", "UIGroupId", "dbo.UIGroups");
            DropForeignKey("dbo.UIGroupProps", "SectionId", "dbo.Section");
            DropIndex("dbo.UIGroupProps", new[] { "SectionId" });
            DropIndex("dbo.UIGroupProps", new[] { "UIGroupId" });
            DropTable("dbo.UIGroupProps");
        }
    }
}
