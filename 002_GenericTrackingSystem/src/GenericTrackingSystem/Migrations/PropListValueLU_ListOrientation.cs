namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class PropListValueLU_ListOrientation : DbMigration
    {
        public override void Up()
        {
            // The new column is added and each prop's value copied into its list links before the
            // old column is dropped.
            AddColumn("dbo.PropListValueLUs", "ListOrientation", c => c.String());
            Sql("UPDATE lu SET lu.ListOrientation = p.ListOrientation FROM dbo.PropListValueLUs lu INNER JOIN dbo.Prop p ON p.PropId = lu.PropId");
            DropColumn("dbo.Prop", "ListOrientation");
        }
        
        public override void Down()
        {
            AddColumn("dbo.Prop", "ListOrientation", c => c.String());
            DropColumn("dbo.PropListValueLUs", "ListOrientation");
        }
    }
}
