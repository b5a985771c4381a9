namespace QuareRio.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddElementStyle : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddElementStyle));
        
        string IMigrationMetadata.Id
        {
            get { return "201906031514586_AddElementStyle"; }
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
                "dbo.ElementStyles",
                c => new
                    {
                        ElementStyleId = c.Int(nullable: false, identity: true),
                        ElementStyleName = c.String(),
                    })
                .PrimaryKey(t => t.ElementStyleId);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ElementStyles");
        }
    }
}
