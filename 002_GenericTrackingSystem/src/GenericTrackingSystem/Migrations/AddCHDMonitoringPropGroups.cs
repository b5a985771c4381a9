/*
 * Adds tables for grouping props: Up creates three tables and Down removes them. PropGroupProps
 * and PropGroupContainers each tie a dbo.Prop row to a PropGroups row through required foreign
 * keys. Down takes things apart in reverse dependency order, constraints first. The migration Id
 * and stored target model come from the other half of this partial class, in the Designer file.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddCHDMonitoringPropGroups : DbMigration
    {
        public override void Up()
        {
            // A link between a group and a prop, with both keys required; each key gets its own
            // index so lookups work from either side.
            CreateTable(
                "dbo.PropGroupContainers",
                c => new
                    {
                        PropGroupContainerId = c.Int(nullable: false, identity: true),
                        PropGroupId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropGroupContainerId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .ForeignKey("dbo.PropGroups", t => t.PropGroupId)
                .Index(t => t.PropId)
                .Index(t => t.PropGroupId);
            
            CreateTable(
                "dbo.PropGroups",
                c => new
                    {
                        PropGroupId = c.Int(nullable: false, identity: true),
                        PropGroupName = c.String(),
                        PropGroupType = c.String(),
                    })
                .PrimaryKey(t => t.PropGroupId);
            
            // Besides the two required keys, each row carries IsIncludeHeader and OrderNumber.
            // PropGroup_PropGroupPropId is the only nullable key and references PropGroupProps
            // itself, so a row may point at another row of the same table or at none.
            CreateTable(
                "dbo.PropGroupProps",
                c => new
                    {
                        PropGroupPropId = c.Int(nullable: false, identity: true),
                        PropGroupId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        IsIncludeHeader = c.Boolean(nullable: false),
                        OrderNumber = c.Int(nullable: false),
                        PropGroup_PropGroupPropId = c.Int(),
                    })
                .PrimaryKey(t => t.PropGroupPropId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .ForeignKey("dbo.PropGroupProps", t => t.PropGroup_PropGroupPropId)
                .ForeignKey("dbo.PropGroups", t => t.PropGroupId)
                .Index(t => t.PropGroupId)
                .Index(t => t.PropId)
                .Index(t => t.PropGroup_PropGroupPropId);
            
        }
        
        public override void Down()
        {
            // Foreign keys go before their indexes and tables because SQL Server will not drop a
            // table that a constraint still references. PropGroups can only be dropped once
            // neither child table points at it.
            DropForeignKey("dbo.PropGroupProps", "PropGroupId", "dbo.PropGroups");
            DropForeignKey("dbo.PropGroupProps", "PropGroup_PropGroupPropId", "dbo.PropGroupProps");
            DropForeignKey("dbo.PropGroupProps", "PropId", "dbo.Prop");
            DropForeignKey("dbo.PropGroupContainers", "PropGroupId", "dbo.PropGroups");
            DropForeignKey("dbo.PropGroupContainers", "PropId", "dbo.Prop");
            DropIndex("dbo.PropGroupProps", new[] { "PropGroup_PropGroupPropId" });
            DropIndex("dbo.PropGroupProps", new[] { "PropId" });
            DropIndex("dbo.PropGroupProps", new[] { "PropGroupId" });
            DropIndex("dbo.PropGroupContainers", new[] { "PropGroupId" });
            DropIndex("dbo.PropGroupContainers", new[] { "PropId" });
            DropTable("dbo.PropGroupProps");
            DropTable("dbo.PropGroups");
            DropTable("dbo.PropGroupContainers");
        }
    }
}
