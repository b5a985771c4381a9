/*
 * Deletes the PeoplePropValues table on Up; Down recreates its structure with an identity primary
 * key but none of its former rows.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class DropPeoplePropValuesTable : DbMigration
    {
        public override void Up()
        {
            DropTable("dbo.PeoplePropValues");
        }
        
        public override void Down()
        {
            // Every column is non-nullable and PeoplePropValueId is generated by the database;
            // only the primary key is recreated, with no foreign keys or other indexes.
            CreateTable(
                "dbo.PeoplePropValues",
                c => new
                    {
                        PeoplePropValueId = c.Int(nullable: false, identity: true),
                        PeopleId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        AnswerListItemId = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false),
                        CreatedBy = c.Int(nullable: false),
                        ModifiedDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.PeoplePropValueId);
            
        }
    }
}
