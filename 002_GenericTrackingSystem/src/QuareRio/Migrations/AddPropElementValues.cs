/*
 * Creates dbo.PropelementValues, where each row links one dbo.PropElements row and one dbo.Prop
 * row through required keys, and removes the table on rollback.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPropElementValues : DbMigration
    {
        public override void Up()
        {
            // ForeignKey names only the principal table, so each key references that table's
            // primary key. Each foreign key column also gets its own index.
            CreateTable(
                "dbo.PropelementValues",
                c => new
                    {
                        PropElementValueId = c.Int(nullable: false, identity: true),
                        PropElementId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropElementValueId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .ForeignKey("dbo.PropElements", t => t.PropElementId)
                .Index(t => t.PropElementId)
                .Index(t => t.PropId);
        }
        
        public override void Down()
        {
            // The constraints, then the indexes, then the table are removed, in the reverse of the
            // order Up created them.
            DropForeignKey("dbo.PropelementValues", "PropElementId", "dbo.PropElements");
            DropForeignKey("dbo.PropelementValues", "PropId", "dbo.Prop");
            DropIndex("dbo.PropelementValues", new[] { "PropId" });
            DropIndex("dbo.PropelementValues", new[] { "PropElementId" });
            DropTable("dbo.PropelementValues");
        }
    }
}
