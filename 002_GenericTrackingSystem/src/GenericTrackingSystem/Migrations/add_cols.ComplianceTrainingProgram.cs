/*
 * Migration that changes several date columns across three schema-qualified tables and adds one
 * text column. Entity Framework runs Up to move the database forward and Down to roll it back.
 * Down undoes the steps in reverse order, so each table returns to the shape it had before Up ran.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class add_cols : DbMigration
    {
        /// <summary>
        /// Adds one column, then makes a series of DateTime columns required, in table order. The
        /// AlterColumn calls set no precision or store type, so the provider's default DateTime
        /// type replaces whatever each column had.
        /// </summary>
        public override void Up()
        {
            // c.String with only unicode: false gives a nullable non-Unicode column, so existing
            // rows need no value.
            AddColumn("db2.COMPLIANCETRAININGPROGRAM", "PdfDocuments", c => c.String(unicode: false));
            // Each change to nullable: false needs every existing row to hold a value in that
            // column. The database rejects the alter if any row holds NULL.
            AlterColumn("db2.COMPLIANCETRAININGPROGRAM", "PROGRAMSTARTDATE", c => c.DateTime(nullable: false));
            AlterColumn("db2.COMPLIANCETRAININGPROGRAM", "PROGRAMENDDATE", c => c.DateTime(nullable: false));
            AlterColumn("db2.COMPLIANCETRAININGPROGRAM", "CLASSTIME", c => c.DateTime(nullable: false));
            // DATEANDDEADLINE gets the largest batch of changes: every one of its listed columns
            // becomes a required DateTime.
            AlterColumn("db2.DATEANDDEADLINE", "COMPLETIONDATE", c => c.DateTime(nullable: false));
            AlterColumn("db2.DATEANDDEADLINE", "CASELASTPROCESSDATE", c => c.DateTime(nullable: false));
            AlterColumn("db2.DATEANDDEADLINE", "DATECREATED", c => c.DateTime(nullable: false));
            AlterColumn("db2.DATEANDDEADLINE", "DATESUPPLEMENTALINFOREQUEST", c => c.DateTime(nullable: false));
            AlterColumn("db2.DATEANDDEADLINE", "ILLNESSDATE", c => c.DateTime(nullable: false));
            AlterColumn("db2.DATEANDDEADLINE", "CREATEDATE", c => c.DateTime(nullable: false));
            AlterColumn("db2.DATEANDDEADLINE", "LASTUPDATEDATE", c => c.DateTime(nullable: false));
            AlterColumn("db2.DATEANDDEADLINE", "LASTUPDATETIMESTAMP", c => c.DateTime(nullable: false));
            AlterColumn("db2.DATEANDDEADLINE", "INTAKEDATECOMPLETED", c => c.DateTime(nullable: false));
            AlterColumn("db2.DATEANDDEADLINE", "SLAEXPIRATIONDATE", c => c.DateTime(nullable: false));
            AlterColumn("db2.DATEANDDEADLINE", "PDACOMPLETEDDATE", c => c.DateTime(nullable: false));
            AlterColumn("db2.DATEANDDEADLINE", "PDACOMPLETEDBY", c => c.DateTime(nullable: false));
            AlterColumn("db2.DATEANDDEADLINE", "FINALTOPTODORSESTART", c => c.DateTime(nullable: false));
            AlterColumn("db2.DATEANDDEADLINE", "FINALTOPTODORSEND", c => c.DateTime(nullable: false));
            AlterColumn("db2.DATEANDDEADLINE", "PSADATECOMPELETEDBYNO", c => c.DateTime(nullable: false));
            AlterColumn("db2.DATEANDDEADLINE", "DEFAULTDAYDUE", c => c.DateTime(nullable: false));
            // The last two changes apply the same required-DateTime rule to a third table.
            AlterColumn("db2.TOPTODORSECUNITSKITCOMPLETION", "FINALTOPTODORSEDATE", c => c.DateTime(nullable: false));
            AlterColumn("db2.TOPTODORSECUNITSKITCOMPLETION", "FINALTOPTODORSESTARTDATE", c => c.DateTime(nullable: false));
        }
        
        /// <summary>
        /// Restores each column's earlier definition, walking Up's steps backward. Nullability
        /// comes back, but the column types may not match their state before Up exactly.
        /// </summary>
        public override void Down()
        {
            // With no arguments, c.DateTime() is nullable with the provider's default precision.
            AlterColumn("db2.TOPTODORSECUNITSKITCOMPLETION", "FINALTOPTODORSESTARTDATE", c => c.DateTime());
            AlterColumn("db2.TOPTODORSECUNITSKITCOMPLETION", "FINALTOPTODORSEDATE", c => c.DateTime());
            // precision: 0 stores whole seconds only, so rolling back drops any fractional seconds
            // written since Up.
            AlterColumn("db2.DATEANDDEADLINE", "DEFAULTDAYDUE", c => c.DateTime(precision: 0));
            AlterColumn("db2.DATEANDDEADLINE", "PSADATECOMPELETEDBYNO", c => c.DateTime(precision: 0));
            AlterColumn("db2.DATEANDDEADLINE", "FINALTOPTODORSEND", c => c.DateTime(precision: 0));
            AlterColumn("db2.DATEANDDEADLINE", "FINALTOPTODORSESTART", c => c.DateTime(precision: 0));
            // storeType "date" keeps only the date part, so time-of-day values are cut off on
            // rollback.
            AlterColumn("db2.DATEANDDEADLINE", "PDACOMPLETEDBY", c => c.DateTime(storeType: "date"));
            AlterColumn("db2.DATEANDDEADLINE", "PDACOMPLETEDDATE", c => c.DateTime(storeType: "date"));
            AlterColumn("db2.DATEANDDEADLINE", "SLAEXPIRATIONDATE", c => c.DateTime(precision: 0));
            AlterColumn("db2.DATEANDDEADLINE", "INTAKEDATECOMPLETED", c => c.DateTime());
            AlterColumn("db2.DATEANDDEADLINE", "LASTUPDATETIMESTAMP", c => c.DateTime(precision: 0));
            AlterColumn("db2.DATEANDDEADLINE", "LASTUPDATEDATE", c => c.DateTime(precision: 0));
            AlterColumn("db2.DATEANDDEADLINE", "CREATEDATE", c => c.DateTime(precision: 0));
            AlterColumn("db2.DATEANDDEADLINE", "ILLNESSDATE", c => c.DateTime(precision: 0));
            AlterColumn("db2.DATEANDDEADLINE", "DATESUPPLEMENTALINFOREQUEST", c => c.DateTime(precision: 0));
            // DATECREATED stays non-nullable in both directions. Here Down only resets the type to
            // the default DateTime.
            AlterColumn("db2.DATEANDDEADLINE", "DATECREATED", c => c.DateTime(nullable: false));
            AlterColumn("db2.DATEANDDEADLINE", "CASELASTPROCESSDATE", c => c.DateTime());
            AlterColumn("db2.DATEANDDEADLINE", "COMPLETIONDATE", c => c.DateTime());
            // On rollback CLASSTIME goes back to a date-only column, which drops its time-of-day
            // part.
            AlterColumn("db2.COMPLIANCETRAININGPROGRAM", "CLASSTIME", c => c.DateTime(storeType: "date"));
            AlterColumn("db2.COMPLIANCETRAININGPROGRAM", "PROGRAMENDDATE", c => c.DateTime(nullable: false));
            AlterColumn("db2.COMPLIANCETRAININGPROGRAM", "PROGRAMSTARTDATE", c => c.DateTime(nullable: false));
            // Dropped last, after all the alters are undone. Any PDF data stored in this column is
            // lost.
            DropColumn("db2.COMPLIANCETRAININGPROGRAM", "PdfDocuments");
        }
    }
}
