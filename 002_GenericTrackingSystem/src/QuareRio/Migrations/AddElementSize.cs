namespace QuareRio.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddElementSize : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddElementSize));
        
        string IMigrationMetadata.Id
        {
            get { return "201906031517369_AddElementSize"; }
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
                "dbo.ElementSizes",
                c => new
                    {
                        ElementSizeId = c.Int(nullable: false, identity: true),
                        ElementSizeName = c.String(),
                    })
                .PrimaryKey(t => t.ElementSizeId);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ElementSizes");
        }
    }
}
