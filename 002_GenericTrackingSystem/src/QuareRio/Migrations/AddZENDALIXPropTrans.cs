namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddZENDALIXPropTrans : DbMigration
    {
        public override void Up()
        {
            // HandoffTime is stored as text, so no date ordering or validation happens in the
            // database.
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
                    })
                .PrimaryKey(t => t.ZENDALIXPropTransId)
                .ForeignKey("dbo.ZENDALIXPropTransActions", t => t.GetZENDALIXPropTransActionId)
                .ForeignKey("dbo.ZENDALIXProgram", t => t.ZENDALIXProgramId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.ZENDALIXProgramId)
                .Index(t => t.PropId);
            
        }
        
        public override void Down()
        {
            // Down names the action key by the column GetZENDALIXPropTransAction_ZENDALIXPropTransActionId,
            // not the GetZENDALIXPropTransActionId that Up creates, so rolling back depends on that
            // column existing at that point.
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
