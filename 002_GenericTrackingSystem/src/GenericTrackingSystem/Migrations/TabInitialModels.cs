/*
 * Defines a schema migration: Up adds four tab-related tables and links the existing Prop table to
 * the new Tabs table, and Down undoes those changes in reverse. Up relies on dbo.Prop,
 * dbo.ZENDALIXApplication and dbo.IconClass already existing, because the new foreign keys point
 * at them. Down removes foreign keys first, then indexes, then the added column and finally the
 * tables, so nothing it drops is still referenced.
 */
using System;
using System.Data.Entity.Migrations;
 
namespace GenericTrackingSystem.Migrations
{
    public partial class TabInitialModels : DbMigration
    {
        /// <summary>
        /// Tables are created in dependency order: Tabs before TabProps and TabDetails before
        /// TabPropValues, so each foreign key targets a table that already exists.
        /// </summary>
        public override void Up()
        {
            // Each TabDetails row ties one Prop to one ZENDALIXApplication; the nullable XPosition
            // and YPosition columns allow rows that carry no coordinates.
            CreateTable(
                "dbo.TabDetails",
                c => new
                    {
                        TabDetailId = c.Int(nullable: false, identity: true),
                        Value = c.String(),
                        ZENDALIXApplicationId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        XPosition = c.Int(),
                        YPosition = c.Int(),
                    })
                .PrimaryKey(t => t.TabDetailId)
                .ForeignKey("dbo.ZENDALIXApplication", t => t.ZENDALIXApplicationId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.PropId)
                .Index(t => t.ZENDALIXApplicationId);
            
            CreateTable(
                "dbo.Tabs",
                c => new
                    {
                        TabId = c.Int(nullable: false, identity: true),
                        Name = c.String(),
                        Description = c.String(),
                    })
                .PrimaryKey(t => t.TabId);
            
            // Label_id is a nullable int with no foreign key or index, so the database does not
            // check its values against any table.
            CreateTable(
                "dbo.TabProps",
                c => new
                    {
                        TabPropId = c.Int(nullable: false, identity: true),
                        DisplayOrder = c.Int(nullable: false),
                        IconClassId = c.Int(nullable: false),
                        LabelText = c.String(),
                        TabId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        Label_id = c.Int(),
                        UIComponentId = c.String(),
                    })
                .PrimaryKey(t => t.TabPropId)
                .ForeignKey("dbo.IconClass", t => t.IconClassId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .ForeignKey("dbo.Tabs", t => t.TabId)
                .Index(t => t.PropId)
                .Index(t => t.TabId)
                .Index(t => t.IconClassId);
            
            // TabPropValues references TabDetails, so it must be created after that table; both
            // time columns and CreatedBy are non-nullable, so every insert must supply them.
            CreateTable(
                "dbo.TabPropValues",
                c => new
                    {
                        TabPropValueId = c.Int(nullable: false, identity: true),
                        TextValue = c.String(),
                        ZENDALIXApplicationId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        TabDetailId = c.Int(nullable: false),
                        CreatedTime = c.DateTime(nullable: false),
                        CreatedBy = c.Int(nullable: false),
                        ModifiedTime = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.TabPropValueId)
                .ForeignKey("dbo.ZENDALIXApplication", t => t.ZENDALIXApplicationId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .ForeignKey("dbo.TabDetails", t => t.TabDetailId)
                .Index(t => t.PropId)
                .Index(t => t.ZENDALIXApplicationId)
                .Index(t => t.TabDetailId);
            
            // TabId is nullable so the column can be added to a Prop table that already has rows,
            // which get null, without needing a default value.
            AddColumn("dbo.Prop", "TabId", c => c.Int());
            CreateIndex("dbo.Prop", "TabId");
            AddForeignKey("dbo.Prop", "TabId", "dbo.Tabs", "TabId");
        }
        
        /// <summary>
        /// Down only succeeds after Up has run, since every drop names an object Up created.
        /// </summary>
        public override void Down()
        {
            // All foreign keys are dropped before any index or table, because an index supporting
            // a foreign key, or a referenced table, cannot be dropped while the constraint exists.
            DropForeignKey("dbo.TabPropValues", "TabDetailId", "dbo.TabDetails");
            DropForeignKey("dbo.TabPropValues", "PropId", "dbo.Prop");
            DropForeignKey("dbo.TabPropValues", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropForeignKey("dbo.TabDetails", "PropId", "dbo.Prop");
            // Dropping the Prop-to-Tabs key here is what later allows dbo.Tabs to be dropped while
            // dbo.Prop remains.
            DropForeignKey("dbo.Prop", "TabId", "dbo.Tabs");
            DropForeignKey("dbo.TabProps", "TabId", "dbo.Tabs");
            DropForeignKey("dbo.TabProps", "PropId", "dbo.Prop");
            DropForeignKey("dbo.TabProps", "IconClassId", "dbo.IconClass");
            DropForeignKey("dbo.TabDetails", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropIndex("dbo.TabPropValues", new[] { "TabDetailId" });
            DropIndex("dbo.TabPropValues", new[] { "ZENDALIXApplicationId" });
            DropIndex("dbo.TabPropValues", new[] { "PropId" });
            DropIndex("dbo.TabProps", new[] { "IconClassId" });
            DropIndex("dbo.TabProps", new[] { "TabId" });
            DropIndex("dbo.TabProps", new[] { "PropId" });
            DropIndex("dbo.Prop", new[] { "TabId" });
            DropIndex("dbo.TabDetails", new[] { "ZENDALIXApplicationId" });
            DropIndex("dbo.TabDetails", new[] { "PropId" });
            // The index on Prop.TabId is already gone, so the column can now be removed; any tab
            // links stored on Prop rows are lost.
            DropColumn("dbo.Prop", "TabId");
            // Dependent tables go first: TabPropValues before TabDetails and TabProps before Tabs.
            DropTable("dbo.TabPropValues");
            DropTable("dbo.TabProps");
            DropTable("dbo.Tabs");
            DropTable("dbo.TabDetails");
        }
    }
}
