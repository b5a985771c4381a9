/*
 * Adds a non-nullable boolean IsTabVertical column to dbo.Prop and drops it again on rollback.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddFeatureTabVertical : DbMigration
    {
        public override void Up()
        {
            // The false default fills existing rows.
            AddColumn("dbo.Prop", "IsTabVertical", c => c.Boolean(nullable: false, defaultValue: false));
        }

        public override void Down()
        {
            DropColumn("dbo.Prop", "IsTabVertical");
        }
    }
}
