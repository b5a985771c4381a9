/*
 * Adds a non-null IsInternalUseOnly flag to GridRepeatableProp, with existing rows set to false,
 * and drops the column with its values on downgrade.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class RepeatGridInteralUseOnly : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.GridRepeatableProp", "IsInternalUseOnly", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.GridRepeatableProp", "IsInternalUseOnly");
        }
    }
}
