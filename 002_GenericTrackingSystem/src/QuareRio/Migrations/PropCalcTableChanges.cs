namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class PropCalcTableChanges : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("dbo.PropCalcs", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropIndex("dbo.PropCalcProps", new[] { "PropCalcId" });
            DropIndex("dbo.PropCalcProps", new[] { "PropId" });
            DropIndex("dbo.PropCalcs", new[] { "PropId" });
            DropIndex("dbo.PropCalcs", new[] { "ZENDALIXProgramId" });
            CreateTable(
                "dbo.PropCalcActions",
                c => new
                    {
                        PropCalcActionId = c.Int(nullable: false, identity: true),
                        ShortName = c.String(maxLength: 40),
                        Name = c.String(maxLength: 400),
                        Description = c.String(maxLength: 400),
                        Active = c.Boolean(nullable: false),
                        CreatedById = c.Int(nullable: false),
                        CreatedDateTime = c.DateTime(nullable: false),
                        LastUpdatedById = c.Int(nullable: false),
                        LastUpdatedDateTime = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.PropCalcActionId)
                .ForeignKey("dbo.Person", t => t.CreatedById)
                .ForeignKey("dbo.Person", t => t.LastUpdatedById)
                .Index(t => t.ShortName, name: "IX_PCA_ShortName", unique: true)
                .Index(t => t.CreatedById)
                .Index(t => t.LastUpdatedById);
            
            AddColumn("dbo.PropCalcProps", "Active", c => c.Boolean(nullable: false));
            AddColumn("dbo.PropCalcProps", "CreatedById", c => c.Int(nullable: false));
            AddColumn("dbo.PropCalcProps", "CreatedDateTime", c => c.DateTime(nullable: false));
            AddColumn("dbo.PropCalcProps", "LastUpdatedById", c => c.Int(nullable: false));
            AddColumn("dbo.PropCalcProps", "LastUpdatedDateTime", c => c.DateTime(nullable: false));
            AddColumn("dbo.PropCalcs", "PropCalcActionId", c => c.Int(nullable: false));
            AddColumn("dbo.PropCalcs", "Active", c => c.Boolean(nullable: false));
            AddColumn("dbo.PropCalcs", "CreatedById", c => c.Int(nullable: false));
            AddColumn("dbo.PropCalcs", "CreatedDateTime", c => c.DateTime(nullable: false));
            AddColumn("dbo.PropCalcs", "LastUpdatedById", c => c.Int(nullable: false));
            AddColumn("dbo.PropCalcs", "LastUpdatedDateTime", c => c.DateTime(nullable: false));
            CreateIndex("dbo.PropCalcProps", new[] { "PropCalcId", "PropId" }, unique: true, name: "IX_PCA_PropCalcAndProp");
            CreateIndex("dbo.PropCalcProps", "CreatedById");
            CreateIndex("dbo.PropCalcProps", "LastUpdatedById");
            CreateIndex("dbo.PropCalcs", new[] { "PropId", "PropCalcActionId" }, unique: true, name: "IX_PCA_PropAndAction");
            CreateIndex("dbo.PropCalcs", "CreatedById");
            CreateIndex("dbo.PropCalcs", "LastUpdatedById");
            AddForeignKey("dbo.PropCalcProps", "CreatedById", "dbo.Person", "PersonId");
            AddForeignKey("dbo.PropCalcProps", "LastUpdatedById", "dbo.Person", "PersonId");
            AddForeignKey("dbo.PropCalcs", "CreatedById", "dbo.Person", "PersonId");
            AddForeignKey("dbo.PropCalcs", "LastUpdatedById", "dbo.Person", "PersonId");
            AddForeignKey("dbo.PropCalcs", "PropCalcActionId", "dbo.PropCalcActions", "PropCalcActionId");
            DropColumn("dbo.PropCalcProps", "DisplayOrder");
            DropColumn("dbo.PropCalcProps", "Action");
            DropColumn("dbo.PropCalcs", "ShortName");
            DropColumn("dbo.PropCalcs", "ZENDALIXProgramId");
            DropColumn("dbo.PropCalcs", "Show");
        }
        
        public override void Down()
        {
            AddColumn("dbo.PropCalcs", "Show", c => c.Int(nullable: false));
            AddColumn("dbo.PropCalcs", "ZENDALIXProgramId", c => c.Int(nullable: false));
            AddColumn("dbo.PropCalcs", "ShortName", c => c.String());
            AddColumn("dbo.PropCalcProps", "Action", c => c.Int(nullable: false));
            AddColumn("dbo.PropCalcProps", "DisplayOrder", c => c.Int(nullable: false));
            DropForeignKey("dbo.PropCalcs", "PropCalcActionId", "dbo.PropCalcActions");
            DropForeignKey("dbo.PropCalcActions", "LastUpdatedById", "dbo.Person");
            DropForeignKey("dbo.PropCalcActions", "CreatedById", "dbo.Person");
            DropForeignKey("dbo.PropCalcs", "LastUpdatedById", "dbo.Person");
            DropForeignKey("dbo.PropCalcs", "CreatedById", "dbo.Person");
            DropForeignKey("dbo.PropCalcProps", "LastUpdatedById", "dbo.Person");
            DropForeignKey("dbo.PropCalcProps", "CreatedById", "dbo.Person");
            DropIndex("dbo.PropCalcActions", new[] { "LastUpdatedById" });
            DropIndex("dbo.PropCalcActions", new[] { "CreatedById" });
            DropIndex("dbo.PropCalcActions", "IX_PCA_ShortName");
            DropIndex("dbo.PropCalcs", new[] { "LastUpdatedById" });
            DropIndex("dbo.PropCalcs", new[] { "CreatedById" });
            DropIndex("dbo.PropCalcs", "IX_PCA_PropAndAction");
            DropIndex("dbo.PropCalcProps", new[] { "LastUpdatedById" });
            DropIndex("dbo.PropCalcProps", new[] { "CreatedById" });
            DropIndex("dbo.PropCalcProps", "IX_PCA_PropCalcAndProp");
            DropColumn("dbo.PropCalcs", "LastUpdatedDateTime");
            DropColumn("dbo.PropCalcs", "LastUpdatedById");
            DropColumn("dbo.PropCalcs", "CreatedDateTime");
            DropColumn("dbo.PropCalcs", "CreatedById");
            DropColumn("dbo.PropCalcs", "Active");
            DropColumn("dbo.PropCalcs", "PropCalcActionId");
            DropColumn("dbo.PropCalcProps", "LastUpdatedDateTime");
            DropColumn("dbo.PropCalcProps", "LastUpdatedById");
            DropColumn("dbo.PropCalcProps", "CreatedDateTime");
            DropColumn("dbo.PropCalcProps", "CreatedById");
            DropColumn("dbo.PropCalcProps", "Active");
            DropTable("dbo.PropCalcActions");
            CreateIndex("dbo.PropCalcs", "ZENDALIXProgramId");
            CreateIndex("dbo.PropCalcs", "PropId");
            CreateIndex("dbo.PropCalcProps", "PropId");
            CreateIndex("dbo.PropCalcProps", "PropCalcId");
            AddForeignKey("dbo.PropCalcs", "ZENDALIXProgramId", "dbo.ZENDALIXProgram", "ZENDALIXProgramId", cascadeDelete: true);
        }
    }
}
