namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddApplicationIDToGridValue : DbMigration
    {
        public override void Up()
        {
            // Both old keys must go before their indexes and columns; the table loses its link to
            // Obj and ObjChilds, leaving a single ZENDALIXApplicationID link.
            DropForeignKey("dbo.DataGridValues", "ObjId", "dbo.Obj");
            DropForeignKey("dbo.DataGridValues", "ObjChildId", "dbo.ObjChilds");
            DropIndex("dbo.DataGridValues", new[] { "ObjId" });
            DropIndex("dbo.DataGridValues", new[] { "ObjChildId" });
            // The column is spelled ZENDALIXApplicationID here but references ZENDALIXApplicationId, so code
            // must use each casing as written.
            AddColumn("dbo.DataGridValues", "ZENDALIXApplicationID", c => c.Int(nullable: false));
            CreateIndex("dbo.DataGridValues", "ZENDALIXApplicationID");
            AddForeignKey("dbo.DataGridValues", "ZENDALIXApplicationID", "dbo.ZENDALIXApplication", "ZENDALIXApplicationId", cascadeDelete: true);
            DropColumn("dbo.DataGridValues", "ObjId");
            DropColumn("dbo.DataGridValues", "ObjChildId");
        }
        
        public override void Down()
        {
            // The two old columns come back empty of their former values; the indexes and keys are
            // rebuilt only after ZENDALIXApplicationID is gone.
            AddColumn("dbo.DataGridValues", "ObjChildId", c => c.Int(nullable: false));
            AddColumn("dbo.DataGridValues", "ObjId", c => c.Int(nullable: false));
            DropForeignKey("dbo.DataGridValues", "ZENDALIXApplicationID", "dbo.ZENDALIXApplication");
            DropIndex("dbo.DataGridValues", new[] { "ZENDALIXApplicationID" });
            DropColumn("dbo.DataGridValues", "ZENDALIXApplicationID");
            CreateIndex("dbo.DataGridValues", "ObjChildId");
            CreateIndex("dbo.DataGridValues", "ObjId");
            AddForeignKey("dbo.DataGridValues", "ObjChildId", "dbo.ObjChilds", "ObjChildId", cascadeDelete: true);
            AddForeignKey("dbo.DataGridValues", "ObjId", "dbo.Obj", "ObjId", cascadeDelete: true);
        }
    }
}
