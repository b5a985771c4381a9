/*
 * Migration that adds a nullable boolean AllowAutoCompleteOnForms column to ZENDALIXSystem and
 * drops it on rollback.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddAutoCompleteFlagToZENDALIXSystem : DbMigration
    {
        public override void Up()
        {
            // c.Boolean() without nullable: false makes the column nullable, so existing rows get
            // null.
            AddColumn("dbo.ZENDALIXSystem", "AllowAutoCompleteOnForms", c => c.Boolean());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ZENDALIXSystem", "AllowAutoCompleteOnForms");
        }
    }
}
