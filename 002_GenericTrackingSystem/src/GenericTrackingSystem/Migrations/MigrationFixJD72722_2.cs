/*
 * Up and Down do nothing, so this step alters no tables, columns, keys or indexes.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class MigrationFixJD72722_2 : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
