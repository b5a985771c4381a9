namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class ElementTypeNewColumns : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(ElementTypeNewColumns));

        public override void Up()
        {
            AddColumn("dbo.ElementType", "Active", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("dbo.ElementType", "AllowDuplicate", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("dbo.ElementType", "AllowGrid", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("dbo.ElementType", "AllowTabs", c => c.Boolean(nullable: false, defaultValue: false));
            DropColumn("dbo.ElementType", "CreatedById");
            DropColumn("dbo.ElementType", "CreatedDateTime");
            DropColumn("dbo.ElementType", "LastUpdatedById");
            DropColumn("dbo.ElementType", "LastUpdatedDateTime");
        }
        
        public override void Down()
        {
            AddColumn("dbo.ElementType", "LastUpdatedDateTime", c => c.DateTime(nullable: false));
            AddColumn("dbo.ElementType", "LastUpdatedById", c => c.Int(nullable: false));
            AddColumn("dbo.ElementType", "CreatedDateTime", c => c.DateTime(nullable: false));
            AddColumn("dbo.ElementType", "CreatedById", c => c.Int(nullable: false));
            DropColumn("dbo.ElementType", "AllowTabs");
            DropColumn("dbo.ElementType", "AllowGrid");
            DropColumn("dbo.ElementType", "AllowDuplicate");
            DropColumn("dbo.ElementType", "Active");
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202312062104232_ElementTypeNewColumns"; }
        }

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
