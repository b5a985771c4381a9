/*
 * Widens ten unique indexes so each one also keys on Enddate, which lets rows that repeat an old
 * key coexist when their Enddate values differ. Up and Down each drop the ten indexes and recreate
 * them under the same names, so each method undoes the other.
 */
namespace GenericTrackingSystem.Migrations {
    using System.Data.Entity.Migrations;
    
    public partial class updatedAllUniqueIndexesForEndDate : DbMigration {
        /// <summary>
        /// Every drop runs before any create because each recreated index reuses its old name on
        /// the same table, and that name can't exist twice there.
        /// </summary>
        public override void Up() {
            DropIndex("dbo.Prop", "IX_Short_Desc_Type");
            DropIndex("dbo.DataType", "IX_DT_ShortName");
            DropIndex("dbo.ElementClass", "IX_EC_ShortName_Active");
            DropIndex("dbo.ElementType", "IX_ET_ShortName");
            DropIndex("dbo.ElementValidations", "IX_EV_ShortName");
            DropIndex("dbo.GridRepeatableContainerProperty", "IX_GridRepeatable");
            DropIndex("dbo.PropCalcActions", "IX_PCA_ShortName");
            DropIndex("dbo.PropCalcs", "IX_PCA_PropAndAction");
            DropIndex("dbo.PropCalcProps", "IX_PCA_PropCalcAndProp");
            DropIndex("dbo.PropListCustomValues", "IX_Unique_Custom_List");
            // Enddate is added as the last key column. Two Prop rows with the same ShortName,
            // Description and ElementTypeID are now accepted if their Enddate values differ, but a
            // third row that repeats one of those Enddate values is rejected.
            CreateIndex("dbo.Prop", new[] { "ShortName", "Description", "ElementTypeID", "Enddate" }, unique: true, name: "IX_Short_Desc_Type");
            CreateIndex("dbo.DataType", new[] { "ShortName", "Enddate" }, unique: true, name: "IX_DT_ShortName");
            CreateIndex("dbo.ElementClass", new[] { "ShortName", "ElementTypeId", "Enddate" }, unique: true, name: "IX_EC_ShortName_Active");
            CreateIndex("dbo.ElementType", new[] { "ShortName", "Enddate" }, unique: true, name: "IX_ET_ShortName");
            CreateIndex("dbo.ElementValidations", new[] { "ShortName", "Enddate" }, unique: true, name: "IX_EV_ShortName");
            // Tables that link two IDs, such as GridRepeatableContainerProperty, PropCalcs and
            // PropCalcProps, now allow the same ID pair once for each Enddate value.
            CreateIndex("dbo.GridRepeatableContainerProperty", new[] { "GridRepeatableId", "PropId", "Enddate" }, unique: true, name: "IX_GridRepeatable");
            CreateIndex("dbo.PropCalcActions", new[] { "ShortName", "Enddate" }, unique: true, name: "IX_PCA_ShortName");
            CreateIndex("dbo.PropCalcs", new[] { "PropId", "PropCalcActionId", "Enddate" }, unique: true, name: "IX_PCA_PropAndAction");
            CreateIndex("dbo.PropCalcProps", new[] { "PropCalcId", "PropId", "Enddate" }, unique: true, name: "IX_PCA_PropCalcAndProp");
            CreateIndex("dbo.PropListCustomValues", new[] { "CustomText", "ZENDALIXApplicationId", "PropId", "Enddate" }, unique: true, name: "IX_Unique_Custom_List");
        }
        
        /// <summary>
        /// Restores the narrower keys without Enddate, dropping the indexes in the reverse of the
        /// order Up created them.
        /// </summary>
        public override void Down() {
            DropIndex("dbo.PropListCustomValues", "IX_Unique_Custom_List");
            DropIndex("dbo.PropCalcProps", "IX_PCA_PropCalcAndProp");
            DropIndex("dbo.PropCalcs", "IX_PCA_PropAndAction");
            DropIndex("dbo.PropCalcActions", "IX_PCA_ShortName");
            DropIndex("dbo.GridRepeatableContainerProperty", "IX_GridRepeatable");
            DropIndex("dbo.ElementValidations", "IX_EV_ShortName");
            DropIndex("dbo.ElementType", "IX_ET_ShortName");
            DropIndex("dbo.ElementClass", "IX_EC_ShortName_Active");
            DropIndex("dbo.DataType", "IX_DT_ShortName");
            DropIndex("dbo.Prop", "IX_Short_Desc_Type");
            // Recreating a narrower unique index fails if the table has rows that differ only in
            // Enddate, such as two custom list entries with the same text, application and
            // property. Those rows must be resolved before migrating down.
            CreateIndex("dbo.PropListCustomValues", new[] { "CustomText", "ZENDALIXApplicationId", "PropId" }, unique: true, name: "IX_Unique_Custom_List");
            CreateIndex("dbo.PropCalcProps", new[] { "PropCalcId", "PropId" }, unique: true, name: "IX_PCA_PropCalcAndProp");
            CreateIndex("dbo.PropCalcs", new[] { "PropId", "PropCalcActionId" }, unique: true, name: "IX_PCA_PropAndAction");
            // Single-column indexes use the overload that takes one column name instead of an
            // array.
            CreateIndex("dbo.PropCalcActions", "ShortName", unique: true, name: "IX_PCA_ShortName");
            CreateIndex("dbo.GridRepeatableContainerProperty", new[] { "GridRepeatableId", "PropId" }, unique: true, name: "IX_GridRepeatable");
            CreateIndex("dbo.ElementValidations", "ShortName", unique: true, name: "IX_EV_ShortName");
            CreateIndex("dbo.ElementType", "ShortName", unique: true, name: "IX_ET_ShortName");
            CreateIndex("dbo.ElementClass", new[] { "ShortName", "ElementTypeId" }, unique: true, name: "IX_EC_ShortName_Active");
            CreateIndex("dbo.DataType", "ShortName", unique: true, name: "IX_DT_ShortName");
            CreateIndex("dbo.Prop", new[] { "ShortName", "Description", "ElementTypeID" }, unique: true, name: "IX_Short_Desc_Type");
        }
    }
}
