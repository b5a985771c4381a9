namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class ReportMasterRemoveColumns : DbMigration
    {
        public override void Up()
        {
            DropColumn("dbo.ReportsMaster", "ZENDALIXSystemId");
            DropColumn("dbo.ReportsMaster", "ZENDALIXSystemName");
            DropColumn("dbo.ReportsMaster", "ZENDALIXProgramName");
            DropColumn("dbo.ReportsMaster", "Equity");
            DropColumn("dbo.ReportsMaster", "OtherPublicFunds");
            DropColumn("dbo.ReportsMaster", "ProjectRevenue");
            DropColumn("dbo.ReportsMaster", "Construction");
            DropColumn("dbo.ReportsMaster", "OtherRelatedCost");
            DropColumn("dbo.ReportsMaster", "Aquisition");
            DropColumn("dbo.ReportsMaster", "ROI");
            DropColumn("dbo.ReportsMaster", "CommencementDate");
            DropColumn("dbo.ReportsMaster", "Reuse");
            DropColumn("dbo.ReportsMaster", "ProjectCompletionDate");
            DropColumn("dbo.ReportsMaster", "Collateral");
            DropColumn("dbo.ReportsMaster", "AsIsAppraisedValue");
            DropColumn("dbo.ReportsMaster", "Acreage");
            DropColumn("dbo.ReportsMaster", "ProjectedAcrePerSqFt");
            DropColumn("dbo.ReportsMaster", "AsCompleted");
            DropColumn("dbo.ReportsMaster", "OtherPrivateFunds");
            DropColumn("dbo.ReportsMaster", "AcreageUOM");
            DropColumn("dbo.ReportsMaster", "Ownership");
            DropColumn("dbo.ReportsMaster", "TotalProjectCost");
            DropColumn("dbo.ReportsMaster", "UseOfFunds");
            DropColumn("dbo.ReportsMaster", "ApplicationReceivedDate");
            DropColumn("dbo.ReportsMaster", "StatusDate");
            DropColumn("dbo.ReportsMaster", "LoanBalance");
            DropColumn("dbo.ReportsMaster", "GrantBalance");
            DropColumn("dbo.ReportsMaster", "Tax_Clr_OrderedDate");
            DropColumn("dbo.ReportsMaster", "Tax_Clr_ReceivedDate");
            DropColumn("dbo.ReportsMaster", "GrantExpirationDate");
        }
        
        public override void Down()
        {
            AddColumn("dbo.ReportsMaster", "GrantExpirationDate", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "Tax_Clr_ReceivedDate", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "Tax_Clr_OrderedDate", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "GrantBalance", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "LoanBalance", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "StatusDate", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "ApplicationReceivedDate", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "UseOfFunds", c => c.String());
            AddColumn("dbo.ReportsMaster", "TotalProjectCost", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "Ownership", c => c.String());
            AddColumn("dbo.ReportsMaster", "AcreageUOM", c => c.String());
            AddColumn("dbo.ReportsMaster", "OtherPrivateFunds", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "AsCompleted", c => c.String());
            AddColumn("dbo.ReportsMaster", "ProjectedAcrePerSqFt", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "Acreage", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "AsIsAppraisedValue", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "Collateral", c => c.String());
            AddColumn("dbo.ReportsMaster", "ProjectCompletionDate", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "Reuse", c => c.String());
            AddColumn("dbo.ReportsMaster", "CommencementDate", c => c.String());
            AddColumn("dbo.ReportsMaster", "ROI", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "Aquisition", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "OtherRelatedCost", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "Construction", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "ProjectRevenue", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "OtherPublicFunds", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "Equity", c => c.String());
            AddColumn("dbo.ReportsMaster", "ZENDALIXProgramName", c => c.String());
            AddColumn("dbo.ReportsMaster", "ZENDALIXSystemName", c => c.String());
            AddColumn("dbo.ReportsMaster", "ZENDALIXSystemId", c => c.Int(nullable: false));
        }
    }
}
