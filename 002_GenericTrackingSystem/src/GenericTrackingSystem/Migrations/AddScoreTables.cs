namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.4.4")]
    public sealed class AddScoreTables : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddScoreTables));
        
        string IMigrationMetadata.Id
        {
            get { return "202310101832402_AddScoreTables"; }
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
                "dbo.ScorePropListValues",
                c => new
                    {
                        ScorePropListValueId = c.Int(nullable: false, identity: true),
                        ScoreId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        PropListValueId = c.Int(nullable: false),
                        ScoreValueAddSet = c.Decimal(nullable: false, precision: 18, scale: 2),
                    })
                .PrimaryKey(t => t.ScorePropListValueId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .ForeignKey("dbo.PropListValues", t => t.PropListValueId)
                .ForeignKey("dbo.Scores", t => t.ScoreId)
                .Index(t => t.ScoreId)
                .Index(t => t.PropId)
                .Index(t => t.PropListValueId);
            
            CreateTable(
                "dbo.Scores",
                c => new
                    {
                        ScoreId = c.Int(nullable: false, identity: true),
                        ScoreNumeric = c.String(),
                        ScoreAlpha = c.String(),
                        PropId = c.Int(),
                    })
                .PrimaryKey(t => t.ScoreId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.PropId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ScorePropListValues", "ScoreId", "dbo.Scores");
            DropForeignKey("dbo.Scores", "PropId", "dbo.Prop");
            DropForeignKey("dbo.ScorePropListValues", "PropListValueId", "dbo.PropListValues");
            DropForeignKey("dbo.ScorePropListValues", "PropId", "dbo.Prop");
            DropIndex("dbo.Scores", new[] { "PropId" });
            DropIndex("dbo.ScorePropListValues", new[] { "PropListValueId" });
            DropIndex("dbo.ScorePropListValues", new[] { "PropId" });
            DropIndex("dbo.ScorePropListValues", new[] { "ScoreId" });
            DropTable("dbo.Scores");
            DropTable("dbo.ScorePropListValues");
        }
    }
}
