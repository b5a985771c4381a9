/*
 * Creates or drops dbo.PeoplePropValues, a link table pairing rows of dbo.People with rows of
 * dbo.PropValue, so one person can hold many property values.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPeoplePropValue : DbMigration
    {
        public override void Up()
        {
            // Both foreign keys need their target tables to exist first, and each gets its own
            // index for lookups from either side.
            CreateTable(
                "dbo.PeoplePropValues",
                c => new
                    {
                        PeoplePropValueId = c.Int(nullable: false, identity: true),
                        Peopleid = c.Int(nullable: false),
                        PropValueId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PeoplePropValueId)
                .ForeignKey("dbo.People", t => t.Peopleid)
                .ForeignKey("dbo.PropValue", t => t.PropValueId)
                .Index(t => t.PropValueId)
                .Index(t => t.Peopleid);
            
        }
        
        public override void Down()
        {
            // Both foreign keys are dropped before the indexes and the table.
            DropForeignKey("dbo.PeoplePropValues", "PropValueId", "dbo.PropValue");
            DropForeignKey("dbo.PeoplePropValues", "PeopleId", "dbo.People");
            DropIndex("dbo.PeoplePropValues", new[] { "PeopleId" });
            DropIndex("dbo.PeoplePropValues", new[] { "PropValueId" });
            DropTable("dbo.PeoplePropValues");
        }
    }
}
