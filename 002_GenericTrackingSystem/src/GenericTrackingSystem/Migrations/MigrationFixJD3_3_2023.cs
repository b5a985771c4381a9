/*
 * Up and Down are empty, so applying or reverting this changes no schema or data.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class MigrationFixJD3_3_2023 : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
