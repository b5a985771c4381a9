/*
 * Empty migration: Up and Down change no schema; applying it only advances the migration history.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class DataGridDeleteFix : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
