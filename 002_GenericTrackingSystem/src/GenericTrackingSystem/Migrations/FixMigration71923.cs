namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    using System.CodeDom.Compiler;

    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class FixMigration71923 : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.TabPropValues", "TabDetailId", "dbo.TabDetails");
            DropForeignKey("dbo.TabPropValues", "PropId", "dbo.Prop");
            DropForeignKey("dbo.TabDetails", "PropId", "dbo.Prop");
            DropForeignKey("dbo.Prop", "TabId", "dbo.Tabs");
            DropForeignKey("dbo.TabProps", "TabId", "dbo.Tabs");
            DropForeignKey("dbo.TabProps", "PropId", "dbo.Prop");
            DropForeignKey("dbo.TabProps", "IconClassId", "dbo.IconClass");
            DropForeignKey("dbo.TabDetails", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropIndex("dbo.TabPropValues", new[] { "TabDetailId" });
            DropIndex("dbo.TabPropValues", new[] { "PropId" });
            DropIndex("dbo.TabProps", new[] { "IconClassId" });
            DropIndex("dbo.TabProps", new[] { "TabId" });
            DropIndex("dbo.TabProps", new[] { "PropId" });
            DropIndex("dbo.Prop", new[] { "TabId" });
            DropIndex("dbo.TabDetails", new[] { "ZENDALIXApplicationId" });
            DropIndex("dbo.TabDetails", new[] { "PropId" });
            DropColumn("dbo.Prop", "TabId");
            DropTable("dbo.TabPropValues");
            DropTable("dbo.TabProps");
            DropTable("dbo.Tabs");
            DropTable("dbo.TabDetails");
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202307191755355_FixMigration71923"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(FixMigration71923));
    }
}
