namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class PropListValueLU_ListOrientation : DbMigration
    {
        public override void Up()
        {
            // The new column is added before the old one is dropped. Values are not copied between
            // tables.
            AddColumn("dbo.PropListValueLUs", "ListOrientation", c => c.String());
            DropColumn("dbo.Prop", "ListOrientation");
        }
        
        public override void Down()
        {
            AddColumn("dbo.Prop", "ListOrientation", c => c.String());
            DropColumn("dbo.PropListValueLUs", "ListOrientation");
        }
    }
}
