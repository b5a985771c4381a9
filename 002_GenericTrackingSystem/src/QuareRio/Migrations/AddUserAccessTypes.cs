namespace QuareRio.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddUserAccessTypes : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddUserAccessTypes));
        
        string IMigrationMetadata.Id
        {
            get { return "201905151308211_AddUserAccessTypes"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            CreateTable(
                "dbo.UserAccessType",
                c => new
                    {
                        UserAccessTypeId = c.Int(nullable: false, identity: true),
                        ShortName = c.String(nullable: false, maxLength: 100, unicode: false),
                    })
                .PrimaryKey(t => t.UserAccessTypeId);
            Sql("Insert Into UserAccessType (ShortName) values('Read-Only')");
            Sql("Insert Into UserAccessType (ShortName) values('Edit')");
            Sql("Insert Into UserAccessType (ShortName) values('Hide')");
        }
        
        public override void Down()
        {
            DropTable("dbo.UserAccessType");
        }
    }
}
