/*
 * Entity Framework 6 migration that drops twelve columns on upgrade: two audit columns from Error,
 * LogOutDate from PeopleSessions and Enddate from ten tables. Down re-adds the same twelve in
 * reverse order.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class RemovalFieldsInSomeTables : DbMigration
    {
        /// <summary>
        /// Dropping a column discards its stored values, so rolling back through Down brings the
        /// columns back empty, not with their old data.
        /// </summary>
        public override void Up()
        {
            DropColumn("dbo.Error", "LastUpdatedById");
            DropColumn("dbo.Error", "LastUpdatedDateTime");
            DropColumn("dbo.PeopleApplications", "Enddate");
            DropColumn("dbo.PersonProfile", "Enddate");
            DropColumn("dbo.PeopleSessions", "LogOutDate");
            DropColumn("dbo.PeopleSessions", "Enddate");
            DropColumn("dbo.PersonProgramAccessValues", "Enddate");
            DropColumn("dbo.PersonProgramPrivilegeValues", "Enddate");
            DropColumn("dbo.PersonPrograms", "Enddate");
            DropColumn("dbo.PersonProps", "Enddate");
            DropColumn("dbo.PersonSections", "Enddate");
            DropColumn("dbo.PropDisplay", "Enddate");
        }
        
        public override void Down()
        {
            // Every Enddate and LogOutDate column comes back as a nullable DateTime, so existing
            // rows simply get null.
            AddColumn("dbo.PropDisplay", "Enddate", c => c.DateTime());
            AddColumn("dbo.PersonSections", "Enddate", c => c.DateTime());
            AddColumn("dbo.PersonProps", "Enddate", c => c.DateTime());
            AddColumn("dbo.PersonPrograms", "Enddate", c => c.DateTime());
            AddColumn("dbo.PersonProgramPrivilegeValues", "Enddate", c => c.DateTime());
            AddColumn("dbo.PersonProgramAccessValues", "Enddate", c => c.DateTime());
            AddColumn("dbo.PeopleSessions", "Enddate", c => c.DateTime());
            AddColumn("dbo.PeopleSessions", "LogOutDate", c => c.DateTime());
            AddColumn("dbo.PersonProfile", "Enddate", c => c.DateTime());
            AddColumn("dbo.PeopleApplications", "Enddate", c => c.DateTime());
            // Only these two Error columns are re-added as non-nullable, so any rows already in
            // Error must receive a value when the columns return.
            AddColumn("dbo.Error", "LastUpdatedDateTime", c => c.DateTime(nullable: false));
            AddColumn("dbo.Error", "LastUpdatedById", c => c.Int(nullable: false));
        }
    }
}
