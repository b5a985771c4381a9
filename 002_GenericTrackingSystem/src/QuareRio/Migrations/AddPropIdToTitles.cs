/*
 * Repoints dbo.PropDefaultTitles from PropDefaultValue rows to Prop rows, filling the new key from
 * the old link before dropping that link. Down rebuilds the old column, index and cascading key.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddPropIdToTitles : DbMigration
    {
        public override void Up()
        {
            // The key and index go first because they block dropping the column.
            DropForeignKey("dbo.PropDefaultTitles", "PropDefaultValueId", "dbo.PropDefaultValue");
            DropIndex("dbo.PropDefaultTitles", new[] { "PropDefaultValueId" });
            AddColumn("dbo.PropDefaultTitles", "PropId", c => c.Int(nullable: false));
            // Runs while both columns exist, after AddColumn and before DropColumn. For example, a
            // title with PropDefaultValueId 7, whose value row holds PropId 3, gets PropId 3.
            Sql("UPDATE t SET t.PropId = v.PropId FROM dbo.PropDefaultTitles t INNER JOIN dbo.PropDefaultValue v ON v.PropDefaultValueId = t.PropDefaultValueId");
            CreateIndex("dbo.PropDefaultTitles", "PropId");
            AddForeignKey("dbo.PropDefaultTitles", "PropId", "dbo.Prop", "PropId");
            DropColumn("dbo.PropDefaultTitles", "PropDefaultValueId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.PropDefaultTitles", "PropDefaultValueId", c => c.Int(nullable: false));
            DropForeignKey("dbo.PropDefaultTitles", "PropId", "dbo.Prop");
            DropIndex("dbo.PropDefaultTitles", new[] { "PropId" });
            DropColumn("dbo.PropDefaultTitles", "PropId");
            CreateIndex("dbo.PropDefaultTitles", "PropDefaultValueId");
            AddForeignKey("dbo.PropDefaultTitles", "PropDefaultValueId", "dbo.PropDefaultValue", "PropDefaultValueId", cascadeDelete: true);
        }
    }
}
