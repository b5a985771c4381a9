/*
 * Creates the dbo.ObjChilds table, each row tying an Obj to a PropId; Down drops its key and index
 * before the table.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddObjChild : DbMigration
    {
        public override void Up()
        {
            // Only ObjId gets a foreign key and an index, with cascade delete from dbo.Obj; PropId
            // is a plain int.
            CreateTable(
                "dbo.ObjChilds",
                c => new
                    {
                        ObjChildId = c.Int(nullable: false, identity: true),
                        ObjId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ObjChildId)
                .ForeignKey("dbo.Obj", t => t.ObjId, cascadeDelete: true)
                .Index(t => t.ObjId);
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ObjChilds", "ObjId", "dbo.Obj");
            DropIndex("dbo.ObjChilds", new[] { "ObjId" });
            DropTable("dbo.ObjChilds");
        }
    }
}
