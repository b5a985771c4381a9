/*
 * Applying or reverting this migration makes no schema change, because both Up and Down are empty.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ChangeShortNameinRules : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
