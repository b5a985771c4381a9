/*
 * Adds a string AlignmentOnScreen column to PropFormats when applied; Down drops it again, losing
 * whatever alignment values were saved.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddedElementAlignment : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.PropFormats", "AlignmentOnScreen", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.PropFormats", "AlignmentOnScreen");
        }
    }
}
