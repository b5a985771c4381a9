/*
 * Changes no schema in either direction; applying it only records its Id in the migration history.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class emptyForFix : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
