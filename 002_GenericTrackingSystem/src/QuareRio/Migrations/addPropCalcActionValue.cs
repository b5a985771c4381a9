namespace QuareRio.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class addPropCalcActionValue : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.PropCalcActionValues",
                c => new
                    {
                        PropCalcActionValueId = c.Int(nullable: false, identity: true),
                        PropCalcId = c.Int(nullable: false),
                        Value = c.Int(nullable: false),
                        SummaryText = c.String(maxLength: 400),
                        IsActive = c.Boolean(nullable: false),
                        CreatedById = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false),
                        LastUpdatedById = c.Int(nullable: false),
                        LastUpdatedDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.PropCalcActionValueId)
                .ForeignKey("dbo.People", t => t.CreatedById)
                .ForeignKey("dbo.People", t => t.LastUpdatedById)
                .ForeignKey("dbo.PropCalcs", t => t.PropCalcId)
                .Index(t => new { t.PropCalcId, t.Value }, name: "IX_PCA_PropCalcAndValue", unique: true)
                .Index(t => t.CreatedById)
                .Index(t => t.LastUpdatedById);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.PropCalcActionValues", "PropCalcId", "dbo.PropCalcs");
            DropForeignKey("dbo.PropCalcActionValues", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.PropCalcActionValues", "CreatedById", "dbo.People");
            DropIndex("dbo.PropCalcActionValues", new[] { "LastUpdatedById" });
            DropIndex("dbo.PropCalcActionValues", new[] { "CreatedById" });
            DropIndex("dbo.PropCalcActionValues", "IX_PCA_PropCalcAndValue");
            DropTable("dbo.PropCalcActionValues");
        }
    }
}
