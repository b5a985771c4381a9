/*
 * Creates the DataGridProps table, which links each row to one Prop and one DataGridCollection
 * through required foreign keys, and removes it on rollback.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddDataGridProps : DbMigration
    {
        public override void Up()
        {
            // Both foreign-key columns are non-nullable and indexed, so every row must reference
            // an existing collection and prop.
            CreateTable(
                "dbo.DataGridProps",
                c => new
                    {
                        DataGridPropId = c.Int(nullable: false, identity: true),
                        PropId = c.Int(nullable: false),
                        DataGridCollectionId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.DataGridPropId)
                .ForeignKey("dbo.DataGridCollection", t => t.DataGridCollectionId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.DataGridCollectionId)
                .Index(t => t.PropId);
            
        }
        
        public override void Down()
        {
            // Constraints and indexes are dropped before the table, reversing the order in which
            // Up created them.
            DropForeignKey("dbo.DataGridProps", "PropId", "dbo.Prop");
            DropForeignKey("dbo.DataGridProps", "DataGridCollectionId", "dbo.DataGridCollection");
            DropIndex("dbo.DataGridProps", new[] { "PropId" });
            DropIndex("dbo.DataGridProps", new[] { "DataGridCollectionId" });
            DropTable("dbo.DataGridProps");
        }
    }
}
