/*
 * Carries no schema change; Up and Down are empty, so it only marks a point in the migration
 * history.
 */
using System.Data.Entity.Migrations;
 
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class mergeFix102020232 : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
