/*
 * Creates the DataGridValues table, whose rows each refer to one Obj, one ObjChilds row and one
 * Prop row through required foreign keys. The other migrations shown here later add columns to
 * this table, so this step must be applied before them.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddDataGridValues : DbMigration
    {
        public override void Up()
        {
            // DataGridValueId is an identity primary key, and each of the three foreign key
            // columns also gets its own index.
            CreateTable(
                "dbo.DataGridValues",
                c => new
                    {
                        DataGridValueId = c.Int(nullable: false, identity: true),
                        ObjId = c.Int(nullable: false),
                        ObjChildId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        ModDt = c.Int(nullable: false),
                        ModUser = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.DataGridValueId)
                .ForeignKey("dbo.Obj", t => t.ObjId)
                .ForeignKey("dbo.ObjChilds", t => t.ObjChildId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.PropId)
                .Index(t => t.ObjId)
                .Index(t => t.ObjChildId);
            
        }
        
        /// <summary>
        /// Undoes Up in reverse: the foreign keys come off first, then the three indexes, and the
        /// table itself is dropped last.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.DataGridValues", "PropId", "dbo.Prop");
            DropForeignKey("dbo.DataGridValues", "ObjChildId", "dbo.ObjChilds");
            DropForeignKey("dbo.DataGridValues", "ObjId", "dbo.Obj");
            DropIndex("dbo.DataGridValues", new[] { "ObjChildId" });
            DropIndex("dbo.DataGridValues", new[] { "ObjId" });
            DropIndex("dbo.DataGridValues", new[] { "PropId" });
            // Dropping the table also discards every column the later migrations added to it.
            DropTable("dbo.DataGridValues");
        }
    }
}
