/*
 * Adds a non-null IsDeletable flag to dbo.Prop on Up, and removes it on Down.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddIsDeletablePropertyToProp : DbMigration
    {
        public override void Up()
        {
            // The default of true fills rows that already exist, so every current Prop starts out
            // deletable.
            AddColumn("dbo.Prop", "IsDeletable", c => c.Boolean(nullable: false, defaultValue: true));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Prop", "IsDeletable");
        }
    }
}
