namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.CodeDom.Compiler;

    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class PropValueIntergration : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        public override void Up()
        {
            DropForeignKey("dbo.TabPropValues", "PropId", "dbo.Prop");
            DropForeignKey("dbo.TabPropValues", "TabDetailId", "dbo.TabDetails");
            DropIndex("dbo.TabPropValues", new[] { "PropId" });
            DropIndex("dbo.TabPropValues", new[] { "TabDetailId" });
            AddColumn("dbo.PropValues", "TabDetailId", c => c.Int());
            AddColumn("dbo.PropValues", "GroupIndex", c => c.Int());
            CreateIndex("dbo.PropValues", "TabDetailId");
            AddForeignKey("dbo.PropValues", "TabDetailId", "dbo.TabDetails", "TabDetailId");
            Sql("INSERT INTO dbo.PropValues (ZENDALIXApplicationId, PropId, TabDetailId, GroupIndex, DBValue, CreatedById, CreatedDateTime, LastUpdatedById, LastUpdatedDateTime) SELECT d.ZENDALIXApplicationId, v.PropId, v.TabDetailId, v.GroupIndex, v.Value, v.CreatedBy, v.Created, v.CreatedBy, v.Updated FROM dbo.TabPropValues v INNER JOIN dbo.TabDetails d ON d.TabDetailId = v.TabDetailId");
            DropTable("dbo.TabPropValues");
        }
        
        public override void Down()
        {
            CreateTable(
                "dbo.TabPropValues",
                c => new
                    {
                        TabPropValueId = c.Int(nullable: false, identity: true),
                        Value = c.String(),
                        TabDetailId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        GroupIndex = c.Int(nullable: false),
                        Created = c.DateTime(nullable: false),
                        CreatedBy = c.Int(nullable: false),
                        Updated = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.TabPropValueId);
            
            DropForeignKey("dbo.PropValues", "TabDetailId", "dbo.TabDetails");
            DropIndex("dbo.PropValues", new[] { "TabDetailId" });
            DropColumn("dbo.PropValues", "GroupIndex");
            DropColumn("dbo.PropValues", "TabDetailId");
            CreateIndex("dbo.TabPropValues", "TabDetailId");
            CreateIndex("dbo.TabPropValues", "PropId");
            AddForeignKey("dbo.TabPropValues", "TabDetailId", "dbo.TabDetails", "TabDetailId");
            AddForeignKey("dbo.TabPropValues", "PropId", "dbo.Prop", "PropId");
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202307200120317_PropValueIntergration"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(PropValueIntergration));
    }
}
