/*
 * Removes the Password column from People, and on rollback adds it back empty.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class PeopleDropPasswordColumn : DbMigration
    {
        public override void Up()
        {
            DropColumn("dbo.People", "Password");
        }
        
        public override void Down()
        {
            // The column comes back as non-null varchar(50), but the values dropped by Up are not
            // restored.
            AddColumn("dbo.People", "Password", c => c.String(nullable: false, maxLength: 50, unicode: false));
        }
    }
}
