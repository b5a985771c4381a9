/*
 * Creates dbo.PropDefaultTitles, which gives each predefined property value zero or more required
 * titles of up to 150 characters. Down drops the table.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddTitles : DbMigration
    {
        public override void Up()
        {
            // Title is Unicode, unlike the other text columns. The foreign key has no cascade, so
            // a PropDefaultValue row that still has titles cannot be deleted.
            CreateTable(
                "dbo.PropDefaultTitles",
                c => new
                    {
                        PropDefaultTitleId = c.Int(nullable: false, identity: true),
                        Title = c.String(nullable: false, maxLength: 150),
                        PropDefaultValueId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropDefaultTitleId)
                .ForeignKey("dbo.PropDefaultValue", t => t.PropDefaultValueId)
                .Index(t => t.PropDefaultValueId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.PropDefaultTitles", "PropDefaultValueId", "dbo.PropDefaultValue");
            DropIndex("dbo.PropDefaultTitles", new[] { "PropDefaultValueId" });
            DropTable("dbo.PropDefaultTitles");
        }
    }
}
