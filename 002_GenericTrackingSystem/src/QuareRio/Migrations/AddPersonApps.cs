/*
 * Creates the dbo.PersonApps table, which links a ZENDALIXApplication row to a PropValue row with
 * the date it was added. Down undoes this in reverse: constraints first, then indexes, then the
 * table.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPersonApps : DbMigration
    {
        public override void Up()
        {
            // Each foreign key column gets its own index, which Down drops by name. Both
            // referenced tables must already exist when Up runs, or creating the constraints
            // fails.
            CreateTable(
                "dbo.PersonApps",
                c => new
                    {
                        PersonAppId = c.Int(nullable: false, identity: true),
                        ZENDALIXApplicationId = c.Int(nullable: false),
                        PropValueId = c.Int(nullable: false),
                        DateAdded = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.PersonAppId)
                .ForeignKey("dbo.ZENDALIXApplication", t => t.ZENDALIXApplicationId)
                .ForeignKey("dbo.PropValue", t => t.PropValueId)
                .Index(t => t.PropValueId)
                .Index(t => t.ZENDALIXApplicationId);
            
        }
        
        public override void Down()
        {
            // The constraints are dropped before the table because a table cannot be dropped while
            // its constraints still refer to it.
            DropForeignKey("dbo.PersonApps", "PropValueId", "dbo.PropValue");
            DropForeignKey("dbo.PersonApps", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropIndex("dbo.PersonApps", new[] { "ZENDALIXApplicationId" });
            DropIndex("dbo.PersonApps", new[] { "PropValueId" });
            DropTable("dbo.PersonApps");
        }
    }
}
