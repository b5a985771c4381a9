/*
 * Extends two tables, AdmissionInformation and AdmissionInformationHistory, with the same 30
 * columns each, 60 in all. Each of the six combinations of ICU, MedSurg or Telemetry with Admit or
 * Transfer gets five columns: an int value, its ModifyDate, a Start, an End and a UserId. Up adds
 * them and Down drops them, in exactly the reverse order. This class is combined with its other
 * partial part, which supplies the Id and the resource-stored Target model. Entity Framework uses
 * that Id to record in its history table whether this step has run.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class add_cols : DbMigration
    {
        /// <summary>
        /// Runs once when the database is migrated past this step. Each AddColumn only queues an
        /// operation, and the provider turns the whole list into ALTER TABLE statements. The main
        /// table comes first and the history table second. The column names and types must match
        /// the model snapshot held in Target, or the next migration will see a model difference.
        /// </summary>
        public override void Up()
        {
            // The first twelve columns come in pairs, six in all: an int value and the non-null
            // DateTime that records its last change. Neither gets an explicit default here. Rows
            // already in the table still need a value in every non-null column. Whatever value
            // they receive is decided by the provider's SQL generator, not by this code.
            AddColumn("dbo.AdmissionInformation", "ICUAdmit", c => c.Int(nullable: false));
            AddColumn("dbo.AdmissionInformation", "ICUAdmitModifyDate", c => c.DateTime(nullable: false));
            AddColumn("dbo.AdmissionInformation", "ICUTransfer", c => c.Int(nullable: false));
            AddColumn("dbo.AdmissionInformation", "ICUTransferModifyDate", c => c.DateTime(nullable: false));
            AddColumn("dbo.AdmissionInformation", "MedSurgAdmit", c => c.Int(nullable: false));
            AddColumn("dbo.AdmissionInformation", "MedSurgAdmitModifyDate", c => c.DateTime(nullable: false));
            AddColumn("dbo.AdmissionInformation", "MedSurgTransfer", c => c.Int(nullable: false));
            AddColumn("dbo.AdmissionInformation", "MedSurgTransferModifyDate", c => c.DateTime(nullable: false));
            AddColumn("dbo.AdmissionInformation", "TelemetryAdmit", c => c.Int(nullable: false));
            AddColumn("dbo.AdmissionInformation", "TelemetryAdmitModifyDate", c => c.DateTime(nullable: false));
            AddColumn("dbo.AdmissionInformation", "TelemetryTransfer", c => c.Int(nullable: false));
            AddColumn("dbo.AdmissionInformation", "TelemetryTransferModifyDate", c => c.DateTime(nullable: false));
            // The last eighteen columns come in triples, six in all. Start and End are nullable,
            // so existing rows simply get NULL there. UserId is a non-null int, so, like the pairs
            // above, it relies on the provider to fill existing rows. In total, 6 pairs × 2 plus 6
            // triples × 3 gives 30 columns per table.
            AddColumn("dbo.AdmissionInformation", "ICUAdmitStart", c => c.DateTime());
            AddColumn("dbo.AdmissionInformation", "ICUAdmitEnd", c => c.DateTime());
            AddColumn("dbo.AdmissionInformation", "ICUAdmitUserId", c => c.Int(nullable: false));
            AddColumn("dbo.AdmissionInformation", "ICUTransferStart", c => c.DateTime());
            AddColumn("dbo.AdmissionInformation", "ICUTransferEnd", c => c.DateTime());
            AddColumn("dbo.AdmissionInformation", "ICUTransferUserId", c => c.Int(nullable: false));
            AddColumn("dbo.AdmissionInformation", "MedSurgAdmitStart", c => c.DateTime());
            AddColumn("dbo.AdmissionInformation", "MedSurgAdmitEnd", c => c.DateTime());
            AddColumn("dbo.AdmissionInformation", "MedSurgAdmitUserId", c => c.Int(nullable: false));
            AddColumn("dbo.AdmissionInformation", "MedSurgTransferStart", c => c.DateTime());
            AddColumn("dbo.AdmissionInformation", "MedSurgTransferEnd", c => c.DateTime());
            AddColumn("dbo.AdmissionInformation", "MedSurgTransferUserId", c => c.Int(nullable: false));
            AddColumn("dbo.AdmissionInformation", "TelemetryAdmitStart", c => c.DateTime());
            AddColumn("dbo.AdmissionInformation", "TelemetryAdmitEnd", c => c.DateTime());
            AddColumn("dbo.AdmissionInformation", "TelemetryAdmitUserId", c => c.Int(nullable: false));
            AddColumn("dbo.AdmissionInformation", "TelemetryTransferStart", c => c.DateTime());
            AddColumn("dbo.AdmissionInformation", "TelemetryTransferEnd", c => c.DateTime());
            AddColumn("dbo.AdmissionInformation", "TelemetryTransferUserId", c => c.Int(nullable: false));
            // The history table receives the same 30 columns, with the same types, nullability and
            // order, so that its rows can hold a full copy of a main-table row. Any change to a
            // column above should be repeated here, and in Down, to keep both tables the same
            // shape.
            AddColumn("dbo.AdmissionInformationHistory", "ICUAdmit", c => c.Int(nullable: false));
            AddColumn("dbo.AdmissionInformationHistory", "ICUAdmitModifyDate", c => c.DateTime(nullable: false));
            AddColumn("dbo.AdmissionInformationHistory", "ICUTransfer", c => c.Int(nullable: false));
            AddColumn("dbo.AdmissionInformationHistory", "ICUTransferModifyDate", c => c.DateTime(nullable: false));
            AddColumn("dbo.AdmissionInformationHistory", "MedSurgAdmit", c => c.Int(nullable: false));
            AddColumn("dbo.AdmissionInformationHistory", "MedSurgAdmitModifyDate", c => c.DateTime(nullable: false));
            AddColumn("dbo.AdmissionInformationHistory", "MedSurgTransfer", c => c.Int(nullable: false));
            AddColumn("dbo.AdmissionInformationHistory", "MedSurgTransferModifyDate", c => c.DateTime(nullable: false));
            AddColumn("dbo.AdmissionInformationHistory", "TelemetryAdmit", c => c.Int(nullable: false));
            AddColumn("dbo.AdmissionInformationHistory", "TelemetryAdmitModifyDate", c => c.DateTime(nullable: false));
            AddColumn("dbo.AdmissionInformationHistory", "TelemetryTransfer", c => c.Int(nullable: false));
            AddColumn("dbo.AdmissionInformationHistory", "TelemetryTransferModifyDate", c => c.DateTime(nullable: false));
            // These are the same Start, End and UserId triples as in the main table, with the same
            // nullability: the dates may be null, the user id may not.
            AddColumn("dbo.AdmissionInformationHistory", "ICUAdmitStart", c => c.DateTime());
            AddColumn("dbo.AdmissionInformationHistory", "ICUAdmitEnd", c => c.DateTime());
            AddColumn("dbo.AdmissionInformationHistory", "ICUAdmitUserId", c => c.Int(nullable: false));
            AddColumn("dbo.AdmissionInformationHistory", "ICUTransferStart", c => c.DateTime());
            AddColumn("dbo.AdmissionInformationHistory", "ICUTransferEnd", c => c.DateTime());
            AddColumn("dbo.AdmissionInformationHistory", "ICUTransferUserId", c => c.Int(nullable: false));
            AddColumn("dbo.AdmissionInformationHistory", "MedSurgAdmitStart", c => c.DateTime());
            AddColumn("dbo.AdmissionInformationHistory", "MedSurgAdmitEnd", c => c.DateTime());
            AddColumn("dbo.AdmissionInformationHistory", "MedSurgAdmitUserId", c => c.Int(nullable: false));
            AddColumn("dbo.AdmissionInformationHistory", "MedSurgTransferStart", c => c.DateTime());
            AddColumn("dbo.AdmissionInformationHistory", "MedSurgTransferEnd", c => c.DateTime());
            AddColumn("dbo.AdmissionInformationHistory", "MedSurgTransferUserId", c => c.Int(nullable: false));
            AddColumn("dbo.AdmissionInformationHistory", "TelemetryAdmitStart", c => c.DateTime());
            AddColumn("dbo.AdmissionInformationHistory", "TelemetryAdmitEnd", c => c.DateTime());
            AddColumn("dbo.AdmissionInformationHistory", "TelemetryAdmitUserId", c => c.Int(nullable: false));
            AddColumn("dbo.AdmissionInformationHistory", "TelemetryTransferStart", c => c.DateTime());
            AddColumn("dbo.AdmissionInformationHistory", "TelemetryTransferEnd", c => c.DateTime());
            AddColumn("dbo.AdmissionInformationHistory", "TelemetryTransferUserId", c => c.Int(nullable: false));
        }
        
        /// <summary>
        /// Undoes Up by dropping all 60 columns. Any data they hold is lost. Up creates no index,
        /// key or constraint on these columns, so the only dependency a drop could hit comes from
        /// objects made elsewhere. The order mirrors Up exactly in reverse: the history table goes
        /// first, then the main table.
        /// </summary>
        public override void Down()
        {
            // Within each table, the eighteen Start/End/UserId columns are dropped first, from
            // Telemetry back to ICU, each triple as UserId, End, Start.
            DropColumn("dbo.AdmissionInformationHistory", "TelemetryTransferUserId");
            DropColumn("dbo.AdmissionInformationHistory", "TelemetryTransferEnd");
            DropColumn("dbo.AdmissionInformationHistory", "TelemetryTransferStart");
            DropColumn("dbo.AdmissionInformationHistory", "TelemetryAdmitUserId");
            DropColumn("dbo.AdmissionInformationHistory", "TelemetryAdmitEnd");
            DropColumn("dbo.AdmissionInformationHistory", "TelemetryAdmitStart");
            DropColumn("dbo.AdmissionInformationHistory", "MedSurgTransferUserId");
            DropColumn("dbo.AdmissionInformationHistory", "MedSurgTransferEnd");
            DropColumn("dbo.AdmissionInformationHistory", "MedSurgTransferStart");
            DropColumn("dbo.AdmissionInformationHistory", "MedSurgAdmitUserId");
            DropColumn("dbo.AdmissionInformationHistory", "MedSurgAdmitEnd");
            DropColumn("dbo.AdmissionInformationHistory", "MedSurgAdmitStart");
            DropColumn("dbo.AdmissionInformationHistory", "ICUTransferUserId");
            DropColumn("dbo.AdmissionInformationHistory", "ICUTransferEnd");
            DropColumn("dbo.AdmissionInformationHistory", "ICUTransferStart");
            DropColumn("dbo.AdmissionInformationHistory", "ICUAdmitUserId");
            DropColumn("dbo.AdmissionInformationHistory", "ICUAdmitEnd");
            DropColumn("dbo.AdmissionInformationHistory", "ICUAdmitStart");
            // Next come the twelve value and ModifyDate pairs of the history table, in reverse,
            // each as ModifyDate then value.
            DropColumn("dbo.AdmissionInformationHistory", "TelemetryTransferModifyDate");
            DropColumn("dbo.AdmissionInformationHistory", "TelemetryTransfer");
            DropColumn("dbo.AdmissionInformationHistory", "TelemetryAdmitModifyDate");
            DropColumn("dbo.AdmissionInformationHistory", "TelemetryAdmit");
            DropColumn("dbo.AdmissionInformationHistory", "MedSurgTransferModifyDate");
            DropColumn("dbo.AdmissionInformationHistory", "MedSurgTransfer");
            DropColumn("dbo.AdmissionInformationHistory", "MedSurgAdmitModifyDate");
            DropColumn("dbo.AdmissionInformationHistory", "MedSurgAdmit");
            DropColumn("dbo.AdmissionInformationHistory", "ICUTransferModifyDate");
            DropColumn("dbo.AdmissionInformationHistory", "ICUTransfer");
            DropColumn("dbo.AdmissionInformationHistory", "ICUAdmitModifyDate");
            DropColumn("dbo.AdmissionInformationHistory", "ICUAdmit");
            // The same reverse sequence is then repeated for the main table. At that point the
            // history table has already lost its matching columns.
            DropColumn("dbo.AdmissionInformation", "TelemetryTransferUserId");
            DropColumn("dbo.AdmissionInformation", "TelemetryTransferEnd");
            DropColumn("dbo.AdmissionInformation", "TelemetryTransferStart");
            DropColumn("dbo.AdmissionInformation", "TelemetryAdmitUserId");
            DropColumn("dbo.AdmissionInformation", "TelemetryAdmitEnd");
            DropColumn("dbo.AdmissionInformation", "TelemetryAdmitStart");
            DropColumn("dbo.AdmissionInformation", "MedSurgTransferUserId");
            DropColumn("dbo.AdmissionInformation", "MedSurgTransferEnd");
            DropColumn("dbo.AdmissionInformation", "MedSurgTransferStart");
            DropColumn("dbo.AdmissionInformation", "MedSurgAdmitUserId");
            DropColumn("dbo.AdmissionInformation", "MedSurgAdmitEnd");
            DropColumn("dbo.AdmissionInformation", "MedSurgAdmitStart");
            DropColumn("dbo.AdmissionInformation", "ICUTransferUserId");
            DropColumn("dbo.AdmissionInformation", "ICUTransferEnd");
            DropColumn("dbo.AdmissionInformation", "ICUTransferStart");
            DropColumn("dbo.AdmissionInformation", "ICUAdmitUserId");
            DropColumn("dbo.AdmissionInformation", "ICUAdmitEnd");
            DropColumn("dbo.AdmissionInformation", "ICUAdmitStart");
            // Finally, the main table's value and ModifyDate pairs are dropped. This ends with
            // ICUAdmit, the first column Up added.
            DropColumn("dbo.AdmissionInformation", "TelemetryTransferModifyDate");
            DropColumn("dbo.AdmissionInformation", "TelemetryTransfer");
            DropColumn("dbo.AdmissionInformation", "TelemetryAdmitModifyDate");
            DropColumn("dbo.AdmissionInformation", "TelemetryAdmit");
            DropColumn("dbo.AdmissionInformation", "MedSurgTransferModifyDate");
            DropColumn("dbo.AdmissionInformation", "MedSurgTransfer");
            DropColumn("dbo.AdmissionInformation", "MedSurgAdmitModifyDate");
            DropColumn("dbo.AdmissionInformation", "MedSurgAdmit");
            DropColumn("dbo.AdmissionInformation", "ICUTransferModifyDate");
            DropColumn("dbo.AdmissionInformation", "ICUTransfer");
            DropColumn("dbo.AdmissionInformation", "ICUAdmitModifyDate");
            DropColumn("dbo.AdmissionInformation", "ICUAdmit");
        }
    }
}
