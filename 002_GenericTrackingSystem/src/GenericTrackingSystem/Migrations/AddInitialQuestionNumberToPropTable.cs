/*
 * Adds an optional integer column, InitialQuestionNumber, to dbo.Prop, and drops it on rollback.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Migrations;

namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddInitialQuestionNumberToPropTable : DbMigration
    {
        public override void Up()
        {
            // c.Int() with no arguments makes the column nullable, so existing rows simply hold
            // NULL.
            AddColumn("dbo.Prop", "InitialQuestionNumber", c => c.Int());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Prop", "InitialQuestionNumber");
        }
    }
}
