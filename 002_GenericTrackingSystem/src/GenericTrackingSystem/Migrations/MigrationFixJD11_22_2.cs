/*
 * Up and Down change no schema, so applying or reverting it only records or removes its Id in the
 * migration history.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class MigrationFixJD11_22_2 : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
