/*
 * Adds a string ElementValidationIds column to PropFormats; rolling back with Down drops the
 * column and any data it holds.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddedElementValidIds : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.PropFormats", "ElementValidationIds", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.PropFormats", "ElementValidationIds");
        }
    }
}
