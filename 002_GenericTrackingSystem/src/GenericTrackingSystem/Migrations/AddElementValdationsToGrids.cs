/*
 * Adds a string column ElementValidationIds to both the DataGridHdrItems and GridRepeatableProp
 * tables when applied, and removes both columns on rollback.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddElementValdationsToGrids : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.DataGridHdrItems", "ElementValidationIds", c => c.String());
            AddColumn("dbo.GridRepeatableProp", "ElementValidationIds", c => c.String());
        }
        
        public override void Down()
        {
            // The columns are dropped in the reverse of the order Up added them.
            DropColumn("dbo.GridRepeatableProp", "ElementValidationIds");
            DropColumn("dbo.DataGridHdrItems", "ElementValidationIds");
        }
    }
}
