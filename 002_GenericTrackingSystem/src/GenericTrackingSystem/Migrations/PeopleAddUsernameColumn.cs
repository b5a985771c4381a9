/*
 * Adds a nullable Username text column to dbo.People and removes it on rollback.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class PeopleAddUsernameColumn : DbMigration, IMigrationMetadata
    {
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(PeopleAddUsernameColumn));
        
        public override void Up()
        {
            // No uniqueness or length rule is set, so the schema allows both duplicate and NULL
            // usernames.
            AddColumn("dbo.People", "Username", c => c.String());
        }
        
        public override void Down()
        {
            // Usernames stored after Up are discarded by this drop.
            DropColumn("dbo.People", "Username");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202206141926404_PeopleAddUsernameColumn"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            // Reads the post-migration model snapshot stored as this class's "Target" resource.
            get { return Resources.GetString("Target"); }
        }
    }
}
