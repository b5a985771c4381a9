/*
 * Up changes nothing. Down reshapes the action link of ZENDALIXPropTrans into the single required
 * ZENDALIXPropTransActionId column that ChangePropTrans.Down starts from, and it removes
 * GetZENDALIXPropTransActionId.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class test1 : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
            // Down goes from the generated action column back to a plain required
            // ZENDALIXPropTransActionId with cascade delete, so deleting an action type deletes its
            // transfers.
            DropForeignKey("dbo.ZENDALIXPropTrans", "GetZENDALIXPropTransAction_ZENDALIXPropTransActionId", "dbo.ZENDALIXPropTransActions");
            DropIndex("dbo.ZENDALIXPropTrans", new[] { "GetZENDALIXPropTransAction_ZENDALIXPropTransActionId" });
            // Setting the column to NOT NULL fails if any row still holds null there.
            AlterColumn("dbo.ZENDALIXPropTrans", "GetZENDALIXPropTransAction_ZENDALIXPropTransActionId", c => c.Int(nullable: false));
            // Values in GetZENDALIXPropTransActionId are discarded, not copied into the kept
            // column.
            DropColumn("dbo.ZENDALIXPropTrans", "GetZENDALIXPropTransActionId");
            RenameColumn(table: "dbo.ZENDALIXPropTrans", name: "GetZENDALIXPropTransAction_ZENDALIXPropTransActionId", newName: "ZENDALIXPropTransActionId");
            // The index and key follow the rename so they are created under the new name.
            CreateIndex("dbo.ZENDALIXPropTrans", "ZENDALIXPropTransActionId");
            AddForeignKey("dbo.ZENDALIXPropTrans", "ZENDALIXPropTransActionId", "dbo.ZENDALIXPropTransActions", "ZENDALIXPropTransActionId", cascadeDelete: true);
        }
    }
}
