namespace QuareRio.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddUserIdenetity : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddUserIdenetity));
        
        string IMigrationMetadata.Id
        {
            get { return "201905151300494_AddUserIdenetity"; }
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
                "dbo.UserIdentity",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        email = c.String(nullable: false, maxLength: 150, unicode: false),
                        Password = c.String(nullable: false, maxLength: 50, unicode: false),
                    })
                .PrimaryKey(t => t.Id);
            
            Sql("insert into UserIdentity (email,Password) values('guest@tracking.example','<GUEST_PASSWORD>')");
            Sql("insert into UserIdentity (email,Password) values('admin@tracking.example','<ADMIN_PASSWORD>')");
        }
        
        public override void Down()
        {
            DropTable("dbo.UserIdentity");
        }
    }
}
