/*
 * Changes no schema in either direction and only adds a step to the migration history.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class FixMergeIssue825 : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
