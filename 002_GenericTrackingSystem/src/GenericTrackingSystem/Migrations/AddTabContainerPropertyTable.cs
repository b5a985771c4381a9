/*
 * Moves TabId and IsTabVertical off dbo.Prop into a new dbo.TabContainerProperties table, where
 * each row ties one prop to one tab. Down puts the columns back on dbo.Prop. Neither direction
 * copies the existing values across.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddTabContainerPropertyTable : DbMigration
    {
        public override void Up()
        {
            // The key and index on Prop.TabId are dropped before the column at the end of Up,
            // because SQL Server will not drop a column that a constraint or index still uses.
            DropForeignKey("dbo.Prop", "TabId", "dbo.Tabs");
            DropIndex("dbo.Prop", new[] { "TabId" });
            // TabId and PropId are required, while IsTabVertical stays nullable, as Down also
            // recreates it on dbo.Prop.
            CreateTable(
                "dbo.TabContainerProperties",
                c => new
                    {
                        TabContainerPropertyId = c.Int(nullable: false, identity: true),
                        IsTabVertical = c.Boolean(),
                        TabId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.TabContainerPropertyId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .ForeignKey("dbo.Tabs", t => t.TabId)
                .Index(t => t.TabId)
                .Index(t => t.PropId);
            
            DropColumn("dbo.Prop", "IsTabVertical");
            DropColumn("dbo.Prop", "TabId");
        }
        
        public override void Down()
        {
            // Both columns return nullable, so rows that exist at rollback get null values.
            AddColumn("dbo.Prop", "TabId", c => c.Int());
            AddColumn("dbo.Prop", "IsTabVertical", c => c.Boolean());
            DropForeignKey("dbo.TabContainerProperties", "TabId", "dbo.Tabs");
            DropForeignKey("dbo.TabContainerProperties", "PropId", "dbo.Prop");
            DropIndex("dbo.TabContainerProperties", new[] { "PropId" });
            DropIndex("dbo.TabContainerProperties", new[] { "TabId" });
            DropTable("dbo.TabContainerProperties");
            // The index and foreign key are rebuilt only after the TabId column exists again.
            CreateIndex("dbo.Prop", "TabId");
            AddForeignKey("dbo.Prop", "TabId", "dbo.Tabs", "TabId");
        }
    }
}
