namespace QuareRio.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddDataGridCalcColumns : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddDataGridCalcColumns));
        
        string IMigrationMetadata.Id
        {
            get { return "201905301624080_AddDataGridCalcColumns"; }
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
            CreateTable(
                "dbo.DataGridCalcColumns",
                c => new
                    {
                        DataGridCalcColumnId = c.Int(nullable: false, identity: true),
                        PropId = c.Int(nullable: false),
                        X = c.Int(nullable: false),
                        Y = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.DataGridCalcColumnId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.PropId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.DataGridCalcColumns", "PropId", "dbo.Prop");
            DropIndex("dbo.DataGridCalcColumns", new[] { "PropId" });
            DropTable("dbo.DataGridCalcColumns");
        }
    }
}
