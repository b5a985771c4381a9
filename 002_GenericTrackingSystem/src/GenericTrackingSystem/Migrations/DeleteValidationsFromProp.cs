/*
 * Removes the ElementValidationIds column from the Prop table.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class DeleteValidationsFromProp : DbMigration
    {
        public override void Up()
        {
            DropColumn("dbo.Prop", "ElementValidationIds");
        }
        
        /// <summary>
        /// Down restores the column's shape only; values removed by Up are not brought back.
        /// </summary>
        public override void Down()
        {
            AddColumn("dbo.Prop", "ElementValidationIds", c => c.String());
        }
    }
}
