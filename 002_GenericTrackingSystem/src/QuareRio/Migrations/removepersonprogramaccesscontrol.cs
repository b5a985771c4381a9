/*
 * Records a migration step that makes no schema change, since Up and Down are both empty.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class removepersonprogramaccesscontrol : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
