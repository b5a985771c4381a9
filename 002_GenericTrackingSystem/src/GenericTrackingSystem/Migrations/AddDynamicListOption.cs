/*
 * Adds a non-nullable boolean IsDynamicList column to dbo.Prop on Up; Down drops it, so any flags
 * already set are lost.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddDynamicListOption : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Prop", "IsDynamicList", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Prop", "IsDynamicList");
        }
    }
}
