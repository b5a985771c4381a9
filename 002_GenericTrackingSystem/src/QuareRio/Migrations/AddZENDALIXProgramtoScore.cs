/*
 * Moves PropScore rows from a Tracking link to a ZENDALIXProgram link. Up swaps the TrackingId
 * key, index and column for ZENDALIXProgramId ones with a cascading key. Down restores TrackingId
 * and rebuilds its index and key only after the new column is dropped.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddZENDALIXProgramtoScore : DbMigration
    {
        public override void Up()
        {
            // Drop order matters here: the key goes before the index, and both go before the
            // column, or the later DropColumn of TrackingId would fail.
            DropForeignKey("dbo.PropScore", "TrackingId", "dbo.Tracking");
            DropIndex("dbo.PropScore", new[] { "TrackingId" });
            // Non-nullable with no default given, so every existing row must end up pointing at a
            // real ZENDALIXProgram before the key below is added.
            AddColumn("dbo.PropScore", "ZENDALIXProgramId", c => c.Int(nullable: false));
            CreateIndex("dbo.PropScore", "ZENDALIXProgramId");
            AddForeignKey("dbo.PropScore", "ZENDALIXProgramId", "dbo.ZENDALIXProgram", "ZENDALIXProgramId", cascadeDelete: true);
            DropColumn("dbo.PropScore", "TrackingId");
        }
        
        public override void Down()
        {
            // TrackingId returns without its old values.
            AddColumn("dbo.PropScore", "TrackingId", c => c.Int(nullable: false));
            DropForeignKey("dbo.PropScore", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropIndex("dbo.PropScore", new[] { "ZENDALIXProgramId" });
            DropColumn("dbo.PropScore", "ZENDALIXProgramId");
            CreateIndex("dbo.PropScore", "TrackingId");
            AddForeignKey("dbo.PropScore", "TrackingId", "dbo.Tracking", "TrackingId", cascadeDelete: true);
        }
    }
}
