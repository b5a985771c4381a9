/*
 * Adds nullable Description, Required and Placeholder columns to dbo.TabProps, backfills rows
 * through a hand-written UPDATE, and drops the columns on rollback.
 */
using System.Data.Entity.ModelConfiguration.Conventions;

namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddMissingPropertiesToTabProp : DbMigration
    {
        public override void Up()
        {
            // Adds the three columns, then fills existing rows via raw SQL.
            AddColumn("dbo.TabProps", "Description", c => c.String());
            AddColumn("dbo.TabProps", "Required", c => c.Boolean());
            AddColumn("dbo.TabProps", "Placeholder", c => c.String());
            // Runs after the AddColumn calls so the UPDATE can see the new columns.
            Sql(UpdateAction());
        }
        
        public override void Down()
        {
            DropColumn("dbo.TabProps", "Placeholder");
            DropColumn("dbo.TabProps", "Required");
            DropColumn("dbo.TabProps", "Description");
        }

        #region hand-written sql

        private string UpdateAction()
        {
            // A row with any one of the three null gets all three set, so Description 'x' with
            // Required null becomes Description ''.
            var sqlCommand = @"UPDATE TabProps SET Description = '', Required = 1, Placeholder = '' Where Description IS NULL OR Required IS NULL OR PlaceHolder is NULL";
            
            return sqlCommand;
        }


        #endregion
    }
}
