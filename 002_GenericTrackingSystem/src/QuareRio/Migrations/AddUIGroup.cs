/*
 * Creates the dbo.UIGroups table, which this migration links to no other table by key, and drops
 * it on rollback.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddUIGroup : DbMigration
    {
        public override void Up()
        {
            // GroupTitle is optional and, being Unicode by default, becomes nvarchar(150).
            CreateTable(
                "dbo.UIGroups",
                c => new
                    {
                        UIGroupId = c.Int(nullable: false, identity: true),
                        GroupTitle = c.String(maxLength: 150),
                    })
                .PrimaryKey(t => t.UIGroupId);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.UIGroups");
        }
    }
}
