namespace QuareRio.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddTrackingIdToPropScore : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("dbo.PropScore", "TrackingId", c => c.Int(nullable: false));
            CreateIndex("dbo.PropScore", "TrackingId");
            AddForeignKey("dbo.PropScore", "TrackingId", "dbo.Tracking", "TrackingId");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.PropScore", "TrackingId", "dbo.Tracking");
            DropIndex("dbo.PropScore", new[] { "TrackingId" });
            DropColumn("dbo.PropScore", "TrackingId");
        }

        string IMigrationMetadata.Id
        {
            get { return "201906061024372_AddTrackingIdToPropScore"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddTrackingIdToPropScore));
    }
}
