/*
 * Repoints PropValue rows from Obj to ZENDALIXApplication. Up drops the ObjId key and index, adds
 * ZENDALIXApplicationId with an index and a cascading key, then drops ObjId. Down runs the same
 * steps mirrored.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddApplicationIdtoPropValues : DbMigration
    {
        public override void Up()
        {
            // The key goes first because ObjId is dropped at the end, and it cannot be dropped
            // while a constraint still uses it.
            DropForeignKey("dbo.PropValue", "ObjId", "dbo.Obj");
            DropIndex("dbo.PropValue", new[] { "ObjId" });
            // Non-nullable, so each existing row must hold a valid ZENDALIXApplicationId when the key
            // below is created.
            AddColumn("dbo.PropValue", "ZENDALIXApplicationId", c => c.Int(nullable: false));
            CreateIndex("dbo.PropValue", "ZENDALIXApplicationId");
            AddForeignKey("dbo.PropValue", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication", "ZENDALIXApplicationId", cascadeDelete: true);
            DropColumn("dbo.PropValue", "ObjId");
        }
        
        public override void Down()
        {
            // ObjId comes back without its former values.
            AddColumn("dbo.PropValue", "ObjId", c => c.Int(nullable: false));
            DropForeignKey("dbo.PropValue", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropIndex("dbo.PropValue", new[] { "ZENDALIXApplicationId" });
            DropColumn("dbo.PropValue", "ZENDALIXApplicationId");
            CreateIndex("dbo.PropValue", "ObjId");
            AddForeignKey("dbo.PropValue", "ObjId", "dbo.Obj", "ObjId", cascadeDelete: true);
        }
    }
}
