/*
 * Entity Framework migration that deletes the PropListCustomValues table on Up and rebuilds it on
 * Down, with its indexes and its foreign keys to Prop and ZENDALIXApplication, each method undoing
 * the other's steps in reverse order.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class RemovePropListCustomValues : DbMigration
    {
        public override void Up()
        {
            // The constraints and indexes come off first, then the table, which is the reverse of
            // the order in which Down builds them.
            DropForeignKey("dbo.PropListCustomValues", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropForeignKey("dbo.PropListCustomValues", "PropId", "dbo.Prop");
            DropIndex("dbo.PropListCustomValues", new[] { "ZENDALIXApplicationId" });
            DropIndex("dbo.PropListCustomValues", new[] { "PropId" });
            DropTable("dbo.PropListCustomValues");
        }
        
        public override void Down()
        {
            // Only the schema comes back; any rows that were dropped by Up are not restored.
            CreateTable(
                "dbo.PropListCustomValues",
                c => new
                    {
                        PropListCustomValueId = c.Int(nullable: false, identity: true),
                        PropListCustomValue = c.String(maxLength: 400),
                        PropId = c.Int(nullable: false),
                        ZENDALIXApplicationId = c.Int(nullable: false),
                        IsDeleted = c.Boolean(nullable: false),
                        CreatedByUserId = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false),
                        ModifiedByUserId = c.Int(nullable: false),
                        ModifiedDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.PropListCustomValueId);
            
            // The indexes on PropId and ZENDALIXApplicationId are created before the foreign keys
            // on those same columns, mirroring Up.
            CreateIndex("dbo.PropListCustomValues", "PropId");
            CreateIndex("dbo.PropListCustomValues", "ZENDALIXApplicationId");
            AddForeignKey("dbo.PropListCustomValues", "PropId", "dbo.Prop", "PropId");
            AddForeignKey("dbo.PropListCustomValues", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication", "ZENDALIXApplicationId");
        }
    }
}
