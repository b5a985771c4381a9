/*
 * Creates dbo.PropDefaultValue, a list of predefined values for each property, with a long form, a
 * short form and a sort position. Down drops the table.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPropdefaultvalue : DbMigration
    {
        public override void Up()
        {
            // Deleting a Prop cascades to its default values. DefaultValue is capped at 255 and
            // ShortValue at 50 non-Unicode characters. The list order is a required integer with
            // no uniqueness rule.
            CreateTable(
                "dbo.PropDefaultValue",
                c => new
                    {
                        PropDefaultValueId = c.Int(nullable: false, identity: true),
                        DefaultValue = c.String(nullable: false, maxLength: 255, unicode: false),
                        ShortValue = c.String(nullable: false, maxLength: 50, unicode: false),
                        PropId = c.Int(nullable: false),
                        PropDefaultValueListOrder = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropDefaultValueId)
                .ForeignKey("dbo.Prop", t => t.PropId, cascadeDelete: true)
                .Index(t => t.PropId);
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.PropDefaultValue", "PropId", "dbo.Prop");
            DropIndex("dbo.PropDefaultValue", new[] { "PropId" });
            DropTable("dbo.PropDefaultValue");
        }
    }
}
