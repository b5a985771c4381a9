namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class AddTabDetailIdToFileUpload : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(AddTabDetailIdToFileUpload));

        public override void Up()
        {
            AddColumn("dbo.UploadedFiles", "TabDetailId", c => c.Int());
            CreateIndex("dbo.UploadedFiles", "TabDetailId");
            AddForeignKey("dbo.UploadedFiles", "TabDetailId", "dbo.TabDetails", "TabDetailId");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.UploadedFiles", "TabDetailId", "dbo.TabDetails");
            DropIndex("dbo.UploadedFiles", new[] { "TabDetailId" });
            DropColumn("dbo.UploadedFiles", "TabDetailId");
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202311091935472_AddTabDetailIdToFileUpload"; }
        }

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
