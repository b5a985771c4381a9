namespace QuareRio.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddDisplayOrderToSection : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddDisplayOrderToSection));
        
        string IMigrationMetadata.Id
        {
            get { return "201905151039031_AddDisplayOrderToSection"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            AddColumn("dbo.Section", "DisplayOrder", c => c.Int());
            Sql("update Section set DisplayOrder=1 where SectionID=1");
            Sql("update Section set DisplayOrder=2 where SectionID=5");
            Sql("update Section set DisplayOrder=3 where SectionID=5");
            Sql("update Section set DisplayOrder=4 where SectionID=7");
            Sql("update Section set DisplayOrder=5 where SectionID=8");
            Sql("update Section set DisplayOrder=1 where SectionID=9");
        }
        
        public override void Down()
        {
            DropColumn("dbo.Section", "DisplayOrder");
        }
    }
}
