/*
 * Migration with empty Up and Down: applying it changes no schema, only recording its id in
 * history.
 */
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Builders;
using System.Data.Entity.Infrastructure.Annotations;
using System.Data.Entity.Migrations.Model;

namespace GenericTrackingSystem.Migrations
{
    public partial class FixMigrationJL324 : DbMigration
    {
        public override void Up()
        {
        }

        public override void Down()
        {
        }
    }
}
