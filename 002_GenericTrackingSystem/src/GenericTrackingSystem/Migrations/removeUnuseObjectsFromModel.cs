namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    using System.CodeDom.Compiler;

    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class removeUnuseObjectsFromModel : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        public override void Up()
        {
            DropForeignKey("dbo.TabProps", "TabId", "dbo.Tabs");
            DropIndex("dbo.TabProps", new[] { "TabId" });
        }
        
        public override void Down()
        {
            CreateIndex("dbo.TabProps", "TabId");
            AddForeignKey("dbo.TabProps", "TabId", "dbo.Tabs", "TabId");
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202307231729241_removeUnuseObjectsFromModel"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(removeUnuseObjectsFromModel));
    }
}
