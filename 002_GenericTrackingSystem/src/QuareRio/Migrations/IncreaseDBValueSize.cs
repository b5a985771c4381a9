namespace QuareRio.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class IncreaseDBValueSize : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(IncreaseDBValueSize));
        
        string IMigrationMetadata.Id
        {
            get { return "201905301110456_IncreaseDBValueSize"; }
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
            AlterColumn("dbo.PropValue", "DBValue", c => c.String(maxLength: 4000, unicode: false));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.PropValue", "DBValue", c => c.String(maxLength: 512, unicode: false));
        }
    }
}
