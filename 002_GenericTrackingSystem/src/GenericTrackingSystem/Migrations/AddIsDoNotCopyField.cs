/*
 * Adds a non-null IsDoNotCopy flag to both PropFormats and GridRepeatableProp, filling existing
 * rows with false, and drops both columns on downgrade.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddIsDoNotCopyField : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.PropFormats", "IsDoNotCopy", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("dbo.GridRepeatableProp", "IsDoNotCopy", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            // Columns are dropped in reverse order of how Up added them.
            DropColumn("dbo.GridRepeatableProp", "IsDoNotCopy");
            DropColumn("dbo.PropFormats", "IsDoNotCopy");
        }
    }
}
