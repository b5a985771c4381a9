/*
 * Removes five scoring tables (PropScore, PropScoreValues, PropScoreQuestionValues,
 * PropScoreStoredValues, ScoreUsers) from the schema as an Entity Framework 6 code-first
 * migration, and can restore their structure. The migrations runner calls Up when applying the
 * migration and Down when rolling it back, and knows the migration by the Id and Target model
 * snapshot in the other half of this partial class. Each method orders its steps around the
 * foreign keys: Up removes constraints before the tables they join, and Down creates every table
 * before linking any of them.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class deletedPropScoreControllers : DbMigration
    {
        /// <summary>
        /// Removes the five scoring tables and everything tying them to ZENDALIXProgram, ZENDALIXApplication
        /// and People; those three tables stay.
        /// </summary>
        public override void Up()
        {
            // Foreign keys go first because SQL Server refuses to drop a table that a constraint
            // still references, such as PropScore, which three child tables point at. The column
            // names, including the lower-case PropScoreid and PropScorevalueId, must match the
            // spelling Down uses or the generated constraint names will not be found.
            DropForeignKey("dbo.PropScore", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropForeignKey("dbo.PropScoreQuestionValues", "PropScoreid", "dbo.PropScore");
            DropForeignKey("dbo.PropScoreQuestionValues", "PropScoreValueId", "dbo.PropScoreValues");
            DropForeignKey("dbo.PropScoreStoredValues", "PropScoreId", "dbo.PropScore");
            DropForeignKey("dbo.PropScoreStoredValues", "PropScorevalueId", "dbo.PropScoreValues");
            DropForeignKey("dbo.ScoreUsers", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropForeignKey("dbo.ScoreUsers", "PeopleId", "dbo.People");
            DropForeignKey("dbo.ScoreUsers", "PropScoreId", "dbo.PropScore");
            DropForeignKey("dbo.ScoreUsers", "PropScoreValueId", "dbo.PropScoreValues");
            // These are the indexes on each foreign-key column, the same nine that Down
            // re-creates.
            DropIndex("dbo.PropScoreQuestionValues", new[] { "PropScoreid" });
            DropIndex("dbo.PropScoreQuestionValues", new[] { "PropScoreValueId" });
            DropIndex("dbo.PropScore", new[] { "ZENDALIXProgramId" });
            DropIndex("dbo.PropScoreStoredValues", new[] { "PropScoreId" });
            DropIndex("dbo.PropScoreStoredValues", new[] { "PropScorevalueId" });
            DropIndex("dbo.ScoreUsers", new[] { "PeopleId" });
            DropIndex("dbo.ScoreUsers", new[] { "PropScoreId" });
            DropIndex("dbo.ScoreUsers", new[] { "PropScoreValueId" });
            DropIndex("dbo.ScoreUsers", new[] { "ZENDALIXApplicationId" });
            // With no constraints left, the five tables can be dropped in any order, and every row
            // they held is lost.
            DropTable("dbo.PropScoreQuestionValues");
            DropTable("dbo.PropScore");
            DropTable("dbo.PropScoreValues");
            DropTable("dbo.PropScoreStoredValues");
            DropTable("dbo.ScoreUsers");
        }
        
        /// <summary>
        /// Reverts Up by rebuilding the schema in three passes: tables, then indexes, then foreign
        /// keys. It restores structure only, so the recreated tables start empty.
        /// </summary>
        public override void Down()
        {
            // ScoreUsers can be created first even though it refers to three other scoring tables,
            // because no foreign keys exist until the final pass.
            CreateTable(
                "dbo.ScoreUsers",
                c => new
                    {
                        ScoreUserId = c.Int(nullable: false, identity: true),
                        PeopleId = c.Int(nullable: false),
                        PropScoreId = c.Int(nullable: false),
                        PropScoreValueId = c.Int(nullable: false),
                        ZENDALIXApplicationId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ScoreUserId);
            
            CreateTable(
                "dbo.PropScoreStoredValues",
                c => new
                    {
                        PropScoreStoredValueId = c.Int(nullable: false, identity: true),
                        PropScoreId = c.Int(nullable: false),
                        PropScorevalueId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropScoreStoredValueId);
            
            CreateTable(
                "dbo.PropScoreValues",
                c => new
                    {
                        PropScoreValueId = c.Int(nullable: false, identity: true),
                        Value = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropScoreValueId);
            
            // Name and Description are non-Unicode strings capped at 50 and 512 characters.
            // Updated is the only nullable column, while UpdatedBy is required.
            CreateTable(
                "dbo.PropScore",
                c => new
                    {
                        PropScoreId = c.Int(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 50, unicode: false),
                        Description = c.String(nullable: false, maxLength: 512, unicode: false),
                        ZENDALIXProgramId = c.Int(nullable: false),
                        Created = c.DateTime(nullable: false),
                        Updated = c.DateTime(),
                        CreatedBy = c.Int(nullable: false),
                        UpdatedBy = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropScoreId);
            
            CreateTable(
                "dbo.PropScoreQuestionValues",
                c => new
                    {
                        PropScoreQuestionValueId = c.Int(nullable: false, identity: true),
                        PropScoreid = c.Int(nullable: false),
                        PropScoreValueId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropScoreQuestionValueId);
            
            // Each index covers exactly one foreign-key column that the next pass constrains.
            CreateIndex("dbo.ScoreUsers", "ZENDALIXApplicationId");
            CreateIndex("dbo.ScoreUsers", "PropScoreValueId");
            CreateIndex("dbo.ScoreUsers", "PropScoreId");
            CreateIndex("dbo.ScoreUsers", "PeopleId");
            CreateIndex("dbo.PropScoreStoredValues", "PropScorevalueId");
            CreateIndex("dbo.PropScoreStoredValues", "PropScoreId");
            CreateIndex("dbo.PropScore", "ZENDALIXProgramId");
            CreateIndex("dbo.PropScoreQuestionValues", "PropScoreValueId");
            CreateIndex("dbo.PropScoreQuestionValues", "PropScoreid");
            // Every key is created with cascadeDelete, so deleting a PropScore row also deletes
            // its ScoreUsers, PropScoreStoredValues and PropScoreQuestionValues rows.
            AddForeignKey("dbo.ScoreUsers", "PropScoreValueId", "dbo.PropScoreValues", "PropScoreValueId", cascadeDelete: true);
            AddForeignKey("dbo.ScoreUsers", "PropScoreId", "dbo.PropScore", "PropScoreId", cascadeDelete: true);
            AddForeignKey("dbo.ScoreUsers", "PeopleId", "dbo.People", "PeopleId", cascadeDelete: true);
            AddForeignKey("dbo.ScoreUsers", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication", "ZENDALIXApplicationId", cascadeDelete: true);
            AddForeignKey("dbo.PropScoreStoredValues", "PropScorevalueId", "dbo.PropScoreValues", "PropScoreValueId", cascadeDelete: true);
            AddForeignKey("dbo.PropScoreStoredValues", "PropScoreId", "dbo.PropScore", "PropScoreId", cascadeDelete: true);
            AddForeignKey("dbo.PropScoreQuestionValues", "PropScoreValueId", "dbo.PropScoreValues", "PropScoreValueId", cascadeDelete: true);
            AddForeignKey("dbo.PropScoreQuestionValues", "PropScoreid", "dbo.PropScore", "PropScoreId", cascadeDelete: true);
            // This key is added last and ties PropScore to ZENDALIXProgram. Because it cascades,
            // deleting a program row removes its PropScore rows, which in turn cascade to their
            // child rows.
            AddForeignKey("dbo.PropScore", "ZENDALIXProgramId", "dbo.ZENDALIXProgram", "ZENDALIXProgramId", cascadeDelete: true);
        }
    }
}
