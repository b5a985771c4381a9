/*
 * Renames a column in dbo.ReportsMaster from OtherRelatateCost to OtherRelatedCost, and renames it
 * back on rollback.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class ReportMasterFixOtherRelatedCostsColumnName : DbMigration, IMigrationMetadata
    {
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(ReportMasterFixOtherRelatedCostsColumnName));
        
        public override void Up()
        {
            // A rename keeps the column's data, unlike a drop followed by a re-add, so values
            // survive in both directions.
            RenameColumn("dbo.ReportsMaster", "OtherRelatateCost", "OtherRelatedCost");
        }
        
        public override void Down()
        {
            // Down swaps the two names, restoring the earlier spelling exactly as Up found it.
            RenameColumn("dbo.ReportsMaster", "OtherRelatedCost", "OtherRelatateCost");
        }
        
        string IMigrationMetadata.Id
        {
            // The history table matches on this exact string to know the rename has already run.
            get { return "202206091357360_ReportMasterFixOtherRelatedCostsColumnName"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
