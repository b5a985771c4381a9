namespace QuareRio.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddDisplayOrderToPropScore : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("dbo.PropScore", "DisplayOrder", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.PropScore", "DisplayOrder");
        }

        string IMigrationMetadata.Id
        {
            get { return "201906061053152_AddDisplayOrderToPropScore"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddDisplayOrderToPropScore));
    }
}
