/*
 * Changes no schema in either direction and only records a step in the migration history.
 */
using System.Data.Entity.Migrations;

namespace GenericTrackingSystem.Migrations
{
    public partial class FixMigration01192024 : DbMigration
    {
        public override void Up()
        {
        }

        public override void Down()
        {
        }
    }
}
