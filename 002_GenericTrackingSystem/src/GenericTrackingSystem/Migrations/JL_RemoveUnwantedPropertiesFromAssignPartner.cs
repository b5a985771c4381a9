/*
 * Removes twenty-nine columns from the dbo.AssignPartners table as an Entity Framework 6
 * code-first migration, and re-adds them with their earlier types when rolled back. The class is
 * partial: its other half implements IMigrationMetadata, which gives the timestamped Id that
 * orders this step among the others and a Target model snapshot read from the class's resources.
 * Up and Down are not called directly. The DbMigration base records each operation, and the
 * migrator turns them into SQL when the database is updated past this Id or downgraded before it.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class JL_RemoveUnwantedPropertiesFromAssignPartner : DbMigration
    {
        /// <summary>
        /// Each DropColumn deletes the column together with the values it held in every row. Down
        /// brings back only the columns, not that data.
        /// </summary>
        public override void Up()
        {
            DropColumn("dbo.AssignPartners", "ProfileId");
            DropColumn("dbo.AssignPartners", "EsaId");
            DropColumn("dbo.AssignPartners", "RecordType");
            DropColumn("dbo.AssignPartners", "Address");
            DropColumn("dbo.AssignPartners", "City");
            DropColumn("dbo.AssignPartners", "State");
            DropColumn("dbo.AssignPartners", "Zip");
            DropColumn("dbo.AssignPartners", "NAICS");
            DropColumn("dbo.AssignPartners", "OrgType");
            DropColumn("dbo.AssignPartners", "Contact");
            DropColumn("dbo.AssignPartners", "ContactTitle");
            DropColumn("dbo.AssignPartners", "ContactPhone");
            DropColumn("dbo.AssignPartners", "ContactEmail");
            DropColumn("dbo.AssignPartners", "ContactPhoneExtension");
            DropColumn("dbo.AssignPartners", "ContractNumber");
            DropColumn("dbo.AssignPartners", "AppId");
            DropColumn("dbo.AssignPartners", "LinkedEsaId");
            DropColumn("dbo.AssignPartners", "AppStatus");
            DropColumn("dbo.AssignPartners", "ProjectDescription");
            DropColumn("dbo.AssignPartners", "ProgramName");
            DropColumn("dbo.AssignPartners", "ProgramType");
            DropColumn("dbo.AssignPartners", "PaTabBox");
            DropColumn("dbo.AssignPartners", "SAPContractNumber");
            DropColumn("dbo.AssignPartners", "UEI");
            DropColumn("dbo.AssignPartners", "ProgramId");
            // Down shows that both funds columns held nullable decimal(18,2) values.
            DropColumn("dbo.AssignPartners", "TotalMELBENEXFunds");
            DropColumn("dbo.AssignPartners", "TotalMatchingFunds");
            DropColumn("dbo.AssignPartners", "ContractFromDate");
            DropColumn("dbo.AssignPartners", "ContractToDate");
        }
        
        /// <summary>
        /// Down re-adds the same twenty-nine columns in the reverse of Up's order. Most come back
        /// as nullable strings of at most 50 characters, so restored rows hold null there.
        /// </summary>
        public override void Down()
        {
            // The contract dates come back as strings of up to 50 characters, not as date columns.
            AddColumn("dbo.AssignPartners", "ContractToDate", c => c.String(maxLength: 50));
            AddColumn("dbo.AssignPartners", "ContractFromDate", c => c.String(maxLength: 50));
            AddColumn("dbo.AssignPartners", "TotalMatchingFunds", c => c.Decimal(precision: 18, scale: 2));
            AddColumn("dbo.AssignPartners", "TotalMELBENEXFunds", c => c.Decimal(precision: 18, scale: 2));
            // ProgramId, AppStatus, AppId and ProfileId are re-added as non-nullable, so existing
            // rows must get a value for them; the other restored columns accept null.
            AddColumn("dbo.AssignPartners", "ProgramId", c => c.Int(nullable: false));
            AddColumn("dbo.AssignPartners", "UEI", c => c.String(maxLength: 50));
            AddColumn("dbo.AssignPartners", "SAPContractNumber", c => c.String(maxLength: 50));
            AddColumn("dbo.AssignPartners", "PaTabBox", c => c.String(maxLength: 50));
            AddColumn("dbo.AssignPartners", "ProgramType", c => c.String(maxLength: 50));
            AddColumn("dbo.AssignPartners", "ProgramName", c => c.String(maxLength: 50));
            AddColumn("dbo.AssignPartners", "ProjectDescription", c => c.String(maxLength: 50));
            AddColumn("dbo.AssignPartners", "AppStatus", c => c.Int(nullable: false));
            AddColumn("dbo.AssignPartners", "LinkedEsaId", c => c.String(maxLength: 50));
            // AppId is restored as a non-nullable decimal(18,2), while ProfileId and ProgramId are
            // restored as integers.
            AddColumn("dbo.AssignPartners", "AppId", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AddColumn("dbo.AssignPartners", "ContractNumber", c => c.String(maxLength: 50));
            AddColumn("dbo.AssignPartners", "ContactPhoneExtension", c => c.String(maxLength: 50));
            AddColumn("dbo.AssignPartners", "ContactEmail", c => c.String(maxLength: 50));
            AddColumn("dbo.AssignPartners", "ContactPhone", c => c.String(maxLength: 50));
            AddColumn("dbo.AssignPartners", "ContactTitle", c => c.String(maxLength: 50));
            AddColumn("dbo.AssignPartners", "Contact", c => c.String(maxLength: 50));
            AddColumn("dbo.AssignPartners", "OrgType", c => c.String(maxLength: 50));
            AddColumn("dbo.AssignPartners", "NAICS", c => c.String(maxLength: 50));
            AddColumn("dbo.AssignPartners", "Zip", c => c.String(maxLength: 50));
            AddColumn("dbo.AssignPartners", "State", c => c.String(maxLength: 50));
            AddColumn("dbo.AssignPartners", "City", c => c.String(maxLength: 50));
            AddColumn("dbo.AssignPartners", "Address", c => c.String(maxLength: 50));
            AddColumn("dbo.AssignPartners", "RecordType", c => c.String(maxLength: 50));
            AddColumn("dbo.AssignPartners", "EsaId", c => c.String(maxLength: 50));
            AddColumn("dbo.AssignPartners", "ProfileId", c => c.Int(nullable: false));
        }
    }
}
