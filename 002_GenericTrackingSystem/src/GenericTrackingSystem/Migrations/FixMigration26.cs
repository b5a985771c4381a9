/*
 * Up and Down do nothing, so this step moves the migration history without altering the database.
 */
using System.Data.Entity.Migrations;

namespace GenericTrackingSystem.Migrations
{
    public partial class FixMigration26 : DbMigration
    {
        public override void Up()
        {
        }

        public override void Down()
        {
        }
    }
}
