/*
 * Defines a migration step that makes no schema changes.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddDataGridValueLU : DbMigration
    {
        /// <summary>
        /// Both methods are empty, so applying or reverting this step alters no table.
        /// </summary>
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
