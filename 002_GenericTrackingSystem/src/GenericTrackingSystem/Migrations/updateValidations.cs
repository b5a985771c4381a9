/*
 * Adds a nullable string column, ElementValidationIds, to dbo.Prop; Down changes nothing.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class updateValidations : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Prop", "ElementValidationIds", c => c.String());
        }
        
        public override void Down()
        {
        }
    }
}
