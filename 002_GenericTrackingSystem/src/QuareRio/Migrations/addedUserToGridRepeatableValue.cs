namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;

    public sealed partial class addedUserToGridRepeatableValue : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.GridRepeatableValue", "PeopleId", c => c.Int(nullable: false));
            AlterColumn("dbo.GridRepeatableValue", "EndDate", c => c.DateTime());
            CreateIndex("dbo.GridRepeatableValue", "PeopleId");
            AddForeignKey("dbo.GridRepeatableValue", "PeopleId", "dbo.People", "PeopleId");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.GridRepeatableValue", "PeopleId", "dbo.People");
            DropIndex("dbo.GridRepeatableValue", new[] { "PeopleId" });
            AlterColumn("dbo.GridRepeatableValue", "EndDate", c => c.DateTime(nullable: false));
            DropColumn("dbo.GridRepeatableValue", "PeopleId");
        }
    }
}
