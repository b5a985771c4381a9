/*
 * Empty Up and Down: applying or rolling back this migration leaves the schema unchanged.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class migrationfix72222_2 : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
