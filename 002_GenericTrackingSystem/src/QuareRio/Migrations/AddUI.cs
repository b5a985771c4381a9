/*
 * Creates the dbo.UI table with an identity key and two required non-Unicode text columns, and
 * drops it again on rollback.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddUI : DbMigration
    {
        public override void Up()
        {
            // Because unicode is false, UIName and Description become varchar(50) and
            // varchar(100), and neither accepts NULL.
            CreateTable(
                "dbo.UI",
                c => new
                    {
                        UIId = c.Int(nullable: false, identity: true),
                        UIName = c.String(nullable: false, maxLength: 50, unicode: false),
                        Description = c.String(nullable: false, maxLength: 100, unicode: false),
                    })
                .PrimaryKey(t => t.UIId);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.UI");
        }
    }
}
