namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddedPropDisplayFields : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.PropDisplay", "PlaceHolder", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.PropDisplay", "PlaceHolder");
        }
    }
}
