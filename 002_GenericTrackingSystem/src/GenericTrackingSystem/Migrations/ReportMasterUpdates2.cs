namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class ReportMasterUpdates2 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(ReportMasterUpdates2));
        
        string IMigrationMetadata.Id
        {
            get { return "202108131438484_ReportMasterUpdates2"; }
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
            AddColumn("dbo.ReportsMaster", "LoanBalance", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "GrantBalance", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "GA_CLMailedDate", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "GA_CLReceivedDate", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "GA_ExecutedDate", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "Tax_Clr_OrderedDate", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "Tax_Clr_ReceivedDate", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "CL_SentTo_LIDate", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "LoanClosingDate", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "Audit_CancelChecksDate", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "FinalCheckDate", c => c.String(maxLength: 50));
            AddColumn("dbo.ReportsMaster", "Score", c => c.String(maxLength: 50));
            AlterColumn("dbo.ReportsMaster", "FY", c => c.String(maxLength: 50));
            AlterColumn("dbo.ReportsMaster", "BoardApprovalDate", c => c.String(maxLength: 50));
            AlterColumn("dbo.ReportsMaster", "GrantAmount", c => c.String(maxLength: 50));
            AlterColumn("dbo.ReportsMaster", "LoanAmount", c => c.String(maxLength: 50));
            AlterColumn("dbo.ReportsMaster", "JobsToBeCreated", c => c.String(maxLength: 50));
            AlterColumn("dbo.ReportsMaster", "PrivateInvestment", c => c.String(maxLength: 50));
            AlterColumn("dbo.ReportsMaster", "OtherPublicFunds", c => c.String(maxLength: 50));
            AlterColumn("dbo.ReportsMaster", "ProjectRevenue", c => c.String(maxLength: 50));
            AlterColumn("dbo.ReportsMaster", "Construction", c => c.String(maxLength: 50));
            AlterColumn("dbo.ReportsMaster", "OtherRelatateCost", c => c.String(maxLength: 50));
            AlterColumn("dbo.ReportsMaster", "Aquisition", c => c.String(maxLength: 50));
            AlterColumn("dbo.ReportsMaster", "ROI", c => c.String(maxLength: 50));
            AlterColumn("dbo.ReportsMaster", "ProjectCompletionDate", c => c.String(maxLength: 50));
            AlterColumn("dbo.ReportsMaster", "AsIsAppraisedValue", c => c.String(maxLength: 50));
            AlterColumn("dbo.ReportsMaster", "Acreage", c => c.String(maxLength: 50));
            AlterColumn("dbo.ReportsMaster", "ProjectedAcrePerSqFt", c => c.String(maxLength: 50));
            AlterColumn("dbo.ReportsMaster", "OtherPrivateFunds", c => c.String(maxLength: 50));
            AlterColumn("dbo.ReportsMaster", "TotalProjectCost", c => c.String(maxLength: 50));
            AlterColumn("dbo.ReportsMaster", "ApplicationReceivedDate", c => c.String(maxLength: 50));
            AlterColumn("dbo.ReportsMaster", "StatusDate", c => c.String(maxLength: 50));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.ReportsMaster", "StatusDate", c => c.String());
            AlterColumn("dbo.ReportsMaster", "ApplicationReceivedDate", c => c.String());
            AlterColumn("dbo.ReportsMaster", "TotalProjectCost", c => c.String());
            AlterColumn("dbo.ReportsMaster", "OtherPrivateFunds", c => c.String());
            AlterColumn("dbo.ReportsMaster", "ProjectedAcrePerSqFt", c => c.String());
            AlterColumn("dbo.ReportsMaster", "Acreage", c => c.String());
            AlterColumn("dbo.ReportsMaster", "AsIsAppraisedValue", c => c.String());
            AlterColumn("dbo.ReportsMaster", "ProjectCompletionDate", c => c.String());
            AlterColumn("dbo.ReportsMaster", "ROI", c => c.String());
            AlterColumn("dbo.ReportsMaster", "Aquisition", c => c.String());
            AlterColumn("dbo.ReportsMaster", "OtherRelatateCost", c => c.String());
            AlterColumn("dbo.ReportsMaster", "Construction", c => c.String());
            AlterColumn("dbo.ReportsMaster", "ProjectRevenue", c => c.String());
            AlterColumn("dbo.ReportsMaster", "OtherPublicFunds", c => c.String());
            AlterColumn("dbo.ReportsMaster", "PrivateInvestment", c => c.String());
            AlterColumn("dbo.ReportsMaster", "JobsToBeCreated", c => c.String());
            AlterColumn("dbo.ReportsMaster", "LoanAmount", c => c.String());
            AlterColumn("dbo.ReportsMaster", "GrantAmount", c => c.String());
            AlterColumn("dbo.ReportsMaster", "BoardApprovalDate", c => c.String());
            AlterColumn("dbo.ReportsMaster", "FY", c => c.String());
            DropColumn("dbo.ReportsMaster", "Score");
            DropColumn("dbo.ReportsMaster", "FinalCheckDate");
            DropColumn("dbo.ReportsMaster", "Audit_CancelChecksDate");
            DropColumn("dbo.ReportsMaster", "LoanClosingDate");
            DropColumn("dbo.ReportsMaster", "CL_SentTo_LIDate");
            DropColumn("dbo.ReportsMaster", "Tax_Clr_ReceivedDate");
            DropColumn("dbo.ReportsMaster", "Tax_Clr_OrderedDate");
            DropColumn("dbo.ReportsMaster", "GA_ExecutedDate");
            DropColumn("dbo.ReportsMaster", "GA_CLReceivedDate");
            DropColumn("dbo.ReportsMaster", "GA_CLMailedDate");
            DropColumn("dbo.ReportsMaster", "GrantBalance");
            DropColumn("dbo.ReportsMaster", "LoanBalance");
        }
    }
}
