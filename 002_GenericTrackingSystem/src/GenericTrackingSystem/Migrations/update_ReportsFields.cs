/*
 * Migration that adds a nullable int ZENDALIXProgramId to ReportsFields and drops Notes, reversed
 * by Down.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class update_ReportsFields : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ReportsFields", "ZENDALIXProgramId", c => c.Int());
            DropColumn("dbo.ReportsFields", "Notes");
        }
        
        public override void Down()
        {
            // Down recreates Notes as an empty nullable column; values lost when Up dropped it
            // stay lost.
            AddColumn("dbo.ReportsFields", "Notes", c => c.String());
            DropColumn("dbo.ReportsFields", "ZENDALIXProgramId");
        }
    }
}
