/*
 * Creates ZENDALIXPropTrans, whose rows tie a Prop and a ZENDALIXProgram to an entry of
 * ZENDALIXPropTransActions and carry three free-text columns. The Program and Prop keys are
 * required, and each is indexed. ChangePropTrans and test1 later reshape the action columns made
 * here.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddZENDALIXPropTrans : DbMigration
    {
        public override void Up()
        {
            // HandoffTime is stored as text, so the database checks no date format.
            // GetZENDALIXPropTransActionId is required but has no key or index. The keyed action
            // column is nullable, so a row may carry no action at all.
            CreateTable(
                "dbo.ZENDALIXPropTrans",
                c => new
                    {
                        ZENDALIXPropTransId = c.Int(nullable: false, identity: true),
                        GetZENDALIXPropTransActionId = c.Int(nullable: false),
                        ZENDALIXProgramId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        ExternalReference = c.String(),
                        LaunchedFrom = c.String(),
                        HandoffTime = c.String(),
                        GetZENDALIXPropTransAction_ZENDALIXPropTransActionId = c.Int(),
                    })
                .PrimaryKey(t => t.ZENDALIXPropTransId)
                .ForeignKey("dbo.ZENDALIXPropTransActions", t => t.GetZENDALIXPropTransAction_ZENDALIXPropTransActionId)
                .ForeignKey("dbo.ZENDALIXProgram", t => t.ZENDALIXProgramId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.ZENDALIXProgramId)
                .Index(t => t.PropId)
                .Index(t => t.GetZENDALIXPropTransAction_ZENDALIXPropTransActionId);
            
        }
        
        /// <summary>
        /// Reverses Up in order: the three foreign keys first, then the three indexes, then the
        /// table with its rows.
        /// </summary>
        public override void Down()
        {
            // The action key is on GetZENDALIXPropTransAction_ZENDALIXPropTransActionId, the column
            // Up creates beside GetZENDALIXPropTransActionId.
            DropForeignKey("dbo.ZENDALIXPropTrans", "PropId", "dbo.Prop");
            DropForeignKey("dbo.ZENDALIXPropTrans", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropForeignKey("dbo.ZENDALIXPropTrans", "GetZENDALIXPropTransAction_ZENDALIXPropTransActionId", "dbo.ZENDALIXPropTransActions");
            DropIndex("dbo.ZENDALIXPropTrans", new[] { "GetZENDALIXPropTransAction_ZENDALIXPropTransActionId" });
            DropIndex("dbo.ZENDALIXPropTrans", new[] { "PropId" });
            DropIndex("dbo.ZENDALIXPropTrans", new[] { "ZENDALIXProgramId" });
            DropTable("dbo.ZENDALIXPropTrans");
        }
    }
}
