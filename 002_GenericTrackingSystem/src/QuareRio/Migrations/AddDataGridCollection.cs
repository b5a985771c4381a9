/*
 * Creates a table of named collections with a database-generated integer key and a required name
 * of up to 100 characters; Down drops that table.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddDataGridCollection : DbMigration
    {
        public override void Up()
        {
            // Identity makes the database assign DataGridCollectionId, so inserts leave it out.
            CreateTable(
                "dbo.DataGridCOllection",
                c => new
                    {
                        DataGridCollectionId = c.Int(nullable: false, identity: true),
                        ShortName = c.String(nullable: false, maxLength: 100),
                    })
                .PrimaryKey(t => t.DataGridCollectionId);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.DataGridCOllection");
        }
    }
}
