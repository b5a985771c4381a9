namespace QuareRio.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddElementClass : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddElementClass));
        
        string IMigrationMetadata.Id
        {
            get { return "201906031502344_AddElementClass"; }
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
                "dbo.ElementClasses",
                c => new
                    {
                        ElementClassId = c.Int(nullable: false, identity: true),
                        ElementClassName = c.String(),
                    })
                .PrimaryKey(t => t.ElementClassId);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ElementClasses");
        }
    }
}
