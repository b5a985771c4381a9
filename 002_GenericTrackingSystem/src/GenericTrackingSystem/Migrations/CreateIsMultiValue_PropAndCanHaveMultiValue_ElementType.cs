/*
 * Migration adding a required boolean flag to dbo.Prop and another to dbo.ElementType, and
 * dropping both on rollback.
 */
using System;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Builders;
using System.Data.Entity.Infrastructure.Annotations;
using System.Data.Entity.Migrations.Model;

namespace GenericTrackingSystem.Migrations
{
    public partial class CreateIsMultiValue_PropAndCanHaveMultiValue_ElementType : DbMigration
    {
        public override void Up()
        {
            // Both columns are non-nullable with no default given, so existing rows receive false
            // when the columns are added.
            AddColumn("dbo.Prop", "IsMultiValue", c => c.Boolean(nullable: false));
            AddColumn("dbo.ElementType", "CanHaveMultiValue", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ElementType", "CanHaveMultiValue");
            DropColumn("dbo.Prop", "IsMultiValue");
        }
    }
}
