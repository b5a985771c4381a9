namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.CodeDom.Compiler;

    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class AddPeoplePersonProfilesTable : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.PeoplePersonProfiles",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        PeopleId = c.Int(nullable: false),
                        PersonProfileId = c.Int(nullable: false),
                        Deleted = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.People", t => t.PeopleId)
                .ForeignKey("dbo.PersonProfile", t => t.PersonProfileId)
                .Index(t => t.PeopleId)
                .Index(t => t.PersonProfileId);
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.PeoplePersonProfiles", "PersonProfileId", "dbo.PersonProfile");
            DropForeignKey("dbo.PeoplePersonProfiles", "PeopleId", "dbo.People");
            DropIndex("dbo.PeoplePersonProfiles", new[] { "PersonProfileId" });
            DropIndex("dbo.PeoplePersonProfiles", new[] { "PeopleId" });
            DropTable("dbo.PeoplePersonProfiles");
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202307111248222_AddPeoplePersonProfilesTable"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(AddPeoplePersonProfilesTable));

    }
}
