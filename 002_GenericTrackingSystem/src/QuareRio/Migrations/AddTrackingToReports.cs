namespace QuareRio.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddTrackingToReports : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddTrackingToReports));
        
        string IMigrationMetadata.Id
        {
            get { return "201905291612050_AddTrackingToReports"; }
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
            AddColumn("dbo.Report", "TrackingId", c => c.Int(nullable: false));
            CreateIndex("dbo.Report", "TrackingId");
            AddForeignKey("dbo.Report", "TrackingId", "dbo.Tracking", "TrackingId");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.Report", "TrackingId", "dbo.Tracking");
            DropIndex("dbo.Report", new[] { "TrackingId" });
            DropColumn("dbo.Report", "TrackingId");
        }
    }
}
