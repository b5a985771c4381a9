/*
 * Creates a link table whose rows tie one collection, one Obj row and one Prop row together
 * through required integer keys. Each key gets a foreign key and an index, and Down removes them
 * in reverse.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddDataGridItems : DbMigration
    {
        public override void Up()
        {
            // None of these foreign keys sets cascadeDelete, so referenced rows cannot be deleted
            // while items still point at them.
            CreateTable(
                "dbo.DataGridItems",
                c => new
                    {
                        DataGridItemId = c.Int(nullable: false, identity: true),
                        DataGridCollectionId = c.Int(nullable: false),
                        ObjId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.DataGridItemId)
                .ForeignKey("dbo.DataGridCollection", t => t.DataGridCollectionId)
                .ForeignKey("dbo.Obj", t => t.ObjId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.DataGridCollectionId)
                .Index(t => t.ObjId)
                .Index(t => t.PropId);
            
        }
        
        public override void Down()
        {
            // Foreign keys go first, then their indexes, then the table, reversing the order in
            // which Up built them.
            DropForeignKey("dbo.DataGridItems", "PropId", "dbo.Prop");
            DropForeignKey("dbo.DataGridItems", "ObjId", "dbo.Obj");
            DropForeignKey("dbo.DataGridItems", "DataGridCollectionId", "dbo.DataGridCollection");
            DropIndex("dbo.DataGridItems", new[] { "PropId" });
            DropIndex("dbo.DataGridItems", new[] { "ObjId" });
            DropIndex("dbo.DataGridItems", new[] { "DataGridCollectionId" });
            DropTable("dbo.DataGridItems");
        }
    }
}
