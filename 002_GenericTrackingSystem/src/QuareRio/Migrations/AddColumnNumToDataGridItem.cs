namespace QuareRio.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddColumnNumToDataGridItem : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddColumnNumToDataGridItem));
        
        string IMigrationMetadata.Id
        {
            get { return "201905151149470_AddColumnNumToDataGridItem"; }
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
            AddColumn("dbo.DataGridItems", "ColumnNum", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.DataGridItems", "ColumnNum");
        }
    }
}
