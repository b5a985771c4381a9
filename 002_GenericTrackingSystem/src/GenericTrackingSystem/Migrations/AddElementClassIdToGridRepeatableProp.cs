/*
 * Entity Framework migration that adds a nullable string ElementClassId column to the
 * GridRepeatableProp table; Down drops it, losing any stored values.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddElementClassIdToGridRepeatableProp : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.GridRepeatableProp", "ElementClassId", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.GridRepeatableProp", "ElementClassId");
        }
    }
}
