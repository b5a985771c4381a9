/*
 * Makes no schema change either way; AddZENDALIXApplicationAgain creates the application table.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddZENDALIXApplication : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
