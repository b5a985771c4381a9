/*
 * Creates dbo.PropElements, where each row must point at a dbo.Prop row through PropId, and
 * removes the table on rollback.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPropElement : DbMigration
    {
        public override void Up()
        {
            // PropElementXml is stored as a required integer, not as text. The index on PropId
            // supports lookups through the foreign key.
            CreateTable(
                "dbo.PropElements",
                c => new
                    {
                        PropElementId = c.Int(nullable: false, identity: true),
                        PropElementXml = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropElementId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.PropId);
        }
        
        public override void Down()
        {
            // Down undoes Up in reverse order: the constraint and index go first, then the table.
            DropForeignKey("dbo.PropElements", "PropId", "dbo.Prop");
            DropIndex("dbo.PropElements", new[] { "PropId" });
            DropTable("dbo.PropElements");
        }
    }
}
