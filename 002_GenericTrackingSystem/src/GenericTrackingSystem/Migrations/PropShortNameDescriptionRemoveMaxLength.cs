namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.4.4")]
    public sealed class PropShortNameDescriptionRemoveMaxLength : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(PropShortNameDescriptionRemoveMaxLength));
        
        string IMigrationMetadata.Id
        {
            get { return "202310131521493_PropShortNameDescriptionRemoveMaxLength"; }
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
            AlterColumn("dbo.Prop", "ShortName", c => c.String(nullable: false, maxLength: 8000, unicode: false));
            AlterColumn("dbo.Prop", "Description", c => c.String(nullable: false, maxLength: 8000, unicode: false));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.Prop", "Description", c => c.String(nullable: false, maxLength: 255, unicode: false));
            AlterColumn("dbo.Prop", "ShortName", c => c.String(nullable: false, maxLength: 50, unicode: false));
        }
    }
}
