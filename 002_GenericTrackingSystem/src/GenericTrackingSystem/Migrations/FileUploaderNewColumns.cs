namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class FileUploaderNewColumns : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(FileUploaderNewColumns));

        public override void Up()
        {
            AddColumn("dbo.UploadedFiles", "DeletedByPeopleId", c => c.Int());
            AddColumn("dbo.UploadedFiles", "DeletedDateTime", c => c.DateTime());
            DropColumn("dbo.UploadedFiles", "RowNumber");
            DropColumn("dbo.UploadedFiles", "PropId");
            DropColumn("dbo.UploadedFiles", "PersonProfileId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.UploadedFiles", "PersonProfileId", c => c.Int(nullable: false));
            AddColumn("dbo.UploadedFiles", "PropId", c => c.Int(nullable: false));
            AddColumn("dbo.UploadedFiles", "RowNumber", c => c.Int(nullable: false));
            DropColumn("dbo.UploadedFiles", "DeletedDateTime");
            DropColumn("dbo.UploadedFiles", "DeletedByPeopleId");
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202311171427203_FileUploaderNewColumns"; }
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
