/*
 * Up changes nothing. Down rebuilds the action link from a single ZENDALIXPropTransActionId column
 * into the pair AddZENDALIXPropTrans created: a required GetZENDALIXPropTransActionId and a
 * nullable, keyed GetZENDALIXPropTransAction_ZENDALIXPropTransActionId.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ChangePropTrans : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
            AddColumn("dbo.ZENDALIXPropTrans", "GetZENDALIXPropTransActionId", c => c.Int(nullable: false));
            // The key and index come off before the alter and rename, which work on the column
            // they cover.
            DropForeignKey("dbo.ZENDALIXPropTrans", "ZENDALIXPropTransActionId", "dbo.ZENDALIXPropTransActions");
            DropIndex("dbo.ZENDALIXPropTrans", new[] { "ZENDALIXPropTransActionId" });
            AlterColumn("dbo.ZENDALIXPropTrans", "ZENDALIXPropTransActionId", c => c.Int());
            RenameColumn(table: "dbo.ZENDALIXPropTrans", name: "ZENDALIXPropTransActionId", newName: "GetZENDALIXPropTransAction_ZENDALIXPropTransActionId");
            // The index and key are rebuilt only after the rename, so they attach under the new
            // column name.
            CreateIndex("dbo.ZENDALIXPropTrans", "GetZENDALIXPropTransAction_ZENDALIXPropTransActionId");
            AddForeignKey("dbo.ZENDALIXPropTrans", "GetZENDALIXPropTransAction_ZENDALIXPropTransActionId", "dbo.ZENDALIXPropTransActions", "ZENDALIXPropTransActionId");
        }
    }
}
