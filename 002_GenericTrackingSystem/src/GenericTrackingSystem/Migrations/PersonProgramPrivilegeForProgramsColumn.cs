/*
 * Adds one NOT NULL flag, ForPrograms, to PersonProgramPrivileges; Down removes it again.
 */
using System;
using System.Data.Entity.Migrations;
 
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class PersonProgramPrivilegeForProgramsColumn : DbMigration
    {
        public override void Up()
        {
            // The default of false gives every existing privilege row a value, which a NOT NULL
            // column needs.
            AddColumn("dbo.PersonProgramPrivileges", "ForPrograms", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.PersonProgramPrivileges", "ForPrograms");
        }
    }
}
