/*
 * Creates the HTMLProps table, keyed by an identity HTMLPropId, with a required PropId that
 * references dbo.Prop and is indexed, plus element strings, two flags and a position order. Down
 * undoes this.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddHTMLProps2 : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.HTMLProps",
                c => new
                    {
                        HTMLPropId = c.Int(nullable: false, identity: true),
                        PropId = c.Int(nullable: false),
                        HTMLInnerIdentifier = c.String(),
                        HTMLElement = c.String(),
                        MultiLine = c.Boolean(nullable: false),
                        HasPropKey = c.Boolean(nullable: false),
                        XPositionOrder = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.HTMLPropId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.PropId);
        }
        
        public override void Down()
        {
            // The foreign key and index go first, because the table cannot be dropped while they
            // depend on it.
            DropForeignKey("dbo.HTMLProps", "PropId", "dbo.Prop");
            DropIndex("dbo.HTMLProps", new[] { "PropId" });
            DropTable("dbo.HTMLProps");
        }
    }
}
