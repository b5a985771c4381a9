/*
 * Creates the dbo.PropListCustomValues table, which stores custom text of up to 400 characters per
 * prop and application, along with created and last-updated audit columns that point at
 * dbo.People. Down removes the same objects in reverse dependency order.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddTablePropListCustomValue : DbMigration
    {
        public override void Up()
        {
            // The unique index IX_Unique_Custom_List makes an insert fail if the same CustomText
            // is repeated for the same application and prop. CreatedById and LastUpdatedById each
            // get a separate index.
            CreateTable(
                "dbo.PropListCustomValues",
                c => new
                    {
                        PropListCustomValueId = c.Int(nullable: false, identity: true),
                        CustomText = c.String(maxLength: 400),
                        PropId = c.Int(nullable: false),
                        ZENDALIXApplicationId = c.Int(nullable: false),
                        CreatedById = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false),
                        LastUpdatedById = c.Int(nullable: false),
                        LastUpdatedDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.PropListCustomValueId)
                .ForeignKey("dbo.People", t => t.CreatedById)
                .ForeignKey("dbo.ZENDALIXApplication", t => t.ZENDALIXApplicationId)
                .ForeignKey("dbo.People", t => t.LastUpdatedById)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => new { t.CustomText, t.ZENDALIXApplicationId, t.PropId }, name: "IX_Unique_Custom_List", unique: true)
                .Index(t => t.CreatedById)
                .Index(t => t.LastUpdatedById);
            
        }
        
        public override void Down()
        {
            // All four foreign key constraints are dropped first, before the indexes and the table
            // they belong to.
            DropForeignKey("dbo.PropListCustomValues", "PropId", "dbo.Prop");
            DropForeignKey("dbo.PropListCustomValues", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.PropListCustomValues", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropForeignKey("dbo.PropListCustomValues", "CreatedById", "dbo.People");
            DropIndex("dbo.PropListCustomValues", new[] { "LastUpdatedById" });
            DropIndex("dbo.PropListCustomValues", new[] { "CreatedById" });
            // This index is dropped by its explicit name. The other two indexes are found by their
            // column names.
            DropIndex("dbo.PropListCustomValues", "IX_Unique_Custom_List");
            DropTable("dbo.PropListCustomValues");
        }
    }
}
