/*
 * Creates dbo.Navigations as a tree of navigation entries, each with an optional parent entry and
 * a required dbo.IconClass row, then links dbo.ZENDALIXProgram rows to an entry through a nullable
 * key. Down reverses this in dependency order.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddNavigation : DbMigration
    {
        public override void Up()
        {
            // ParentNavigationId is nullable, so root entries carry null; IconCLassId is not, so
            // every row needs an existing dbo.IconClass row.
            CreateTable(
                "dbo.Navigations",
                c => new
                    {
                        NavigationId = c.Int(nullable: false, identity: true),
                        Name = c.String(),
                        Url = c.String(),
                        IconCLass = c.String(),
                        IsDeleted = c.Boolean(nullable: false, defaultValue: false),
                        Order = c.Int(nullable: false),
                        ParentNavigationId = c.Int(),
                        IconCLassId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.NavigationId)
                .ForeignKey("dbo.IconClass", t => t.IconCLassId)
                .ForeignKey("dbo.Navigations", t => t.ParentNavigationId)
                .Index(t => t.ParentNavigationId)
                .Index(t => t.IconCLassId);
            
            // Nullable, so existing program rows stay valid without a navigation entry.
            AddColumn("dbo.ZENDALIXProgram", "NavigationId", c => c.Int());
            CreateIndex("dbo.ZENDALIXProgram", "NavigationId");
            AddForeignKey("dbo.ZENDALIXProgram", "NavigationId", "dbo.Navigations", "NavigationId");
        }
        
        /// <summary>
        /// Foreign keys are dropped before their indexes, columns and tables, since SQL Server
        /// refuses to drop referenced objects. The ZENDALIXProgram key must go before dbo.Navigations is
        /// dropped.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.ZENDALIXProgram", "NavigationId", "dbo.Navigations");
            DropForeignKey("dbo.Navigations", "ParentNavigationId", "dbo.Navigations");
            DropForeignKey("dbo.Navigations", "IconCLassId", "dbo.IconClass");
            DropIndex("dbo.Navigations", new[] { "IconCLassId" });
            DropIndex("dbo.Navigations", new[] { "ParentNavigationId" });
            DropIndex("dbo.ZENDALIXProgram", new[] { "NavigationId" });
            // The index on this column is dropped just before, as SQL Server refuses to drop an
            // indexed column.
            DropColumn("dbo.ZENDALIXProgram", "NavigationId");
            DropTable("dbo.Navigations");
        }
    }
}
