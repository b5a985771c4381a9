/*
 * Changes no schema in either direction; applying or reverting it only records or removes its
 * migration history entry.
 */
using System.Data.Entity.Migrations;
 
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class mergeFix06112023 : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
