/*
 * Creates dbo.PropValue, which holds string values that each belong to one dbo.Obj row and one
 * dbo.Prop row, with created and modified timestamps. Down removes the table.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPropValue : DbMigration
    {
        public override void Up()
        {
            // Neither foreign key cascades, so an Obj or Prop row that still has values cannot be
            // deleted. Value is non-Unicode and at most 512 characters. ModifiedDate is nullable,
            // while CreatedDate is required.
            CreateTable(
                "dbo.PropValue",
                c => new
                    {
                        PropValueId = c.Int(nullable: false, identity: true),
                        Value = c.String(maxLength: 512, unicode: false),
                        PropId = c.Int(nullable: false),
                        ObjId = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false),
                        ModifiedDate = c.DateTime(),
                    })
                .PrimaryKey(t => t.PropValueId)
                .ForeignKey("dbo.Obj", t => t.ObjId, cascadeDelete: false)
                .ForeignKey("dbo.Prop", t => t.PropId, cascadeDelete: false)
                .Index(t => t.PropId)
                .Index(t => t.ObjId);
            
        }
        
        public override void Down()
        {
            // Keys and indexes are dropped before the table that carries them.
            DropForeignKey("dbo.PropValue", "PropId", "dbo.Prop");
            DropForeignKey("dbo.PropValue", "ObjId", "dbo.Obj");
            DropIndex("dbo.PropValue", new[] { "ObjId" });
            DropIndex("dbo.PropValue", new[] { "PropId" });
            DropTable("dbo.PropValue");
        }
    }
}
