/*
 * Adds indexes and foreign-key constraints on the two reference columns of dbo.UploadedFiles,
 * linking its rows to dbo.People and dbo.ZENDALIXApplication; Down removes them in reverse order.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddObjReferencesToFileUploadEFClass : DbMigration
    {
        public override void Up()
        {
            // Each index is created before its constraint, so every foreign-key column already has
            // its own index; any existing row whose value has no matching key makes AddForeignKey
            // fail.
            CreateIndex("dbo.UploadedFiles", "PeopleId");
            CreateIndex("dbo.UploadedFiles", "ZENDALIXApplicationId");
            AddForeignKey("dbo.UploadedFiles", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication", "ZENDALIXApplicationId");
            AddForeignKey("dbo.UploadedFiles", "PeopleId", "dbo.People", "PeopleId");
        }
        
        public override void Down()
        {
            // Constraints are dropped before the indexes beneath them.
            DropForeignKey("dbo.UploadedFiles", "PeopleId", "dbo.People");
            DropForeignKey("dbo.UploadedFiles", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropIndex("dbo.UploadedFiles", new[] { "ZENDALIXApplicationId" });
            DropIndex("dbo.UploadedFiles", new[] { "PeopleId" });
        }
    }
}
