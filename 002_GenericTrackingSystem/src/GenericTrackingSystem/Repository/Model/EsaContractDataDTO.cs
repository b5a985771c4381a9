/*
 * Carries an entity's contact and registration data together with one application's contract,
 * status and program details. Almost every field is nullable, while ProfileId and AppId are plain
 * ints that read 0 when unset.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class EsaContractDataDTO
    {
        public int ProfileId { get; set; }
        public string? EsaId { get; set; }
        public string? RecordType { get; set; }
        public string? EntityName { get; set; }
        public string? Address { get; set; }
        public string? City { get; set; }
        public string? State { get; set; }
        public string? Zip { get; set; }
        public string? FEIN { get; set; }
        public string? NAICS { get; set; }
        public string? OrgType { get; set; }
        public string? Contact { get; set; }
        public string? ContactTitle { get; set; }
        public string? ContactPhone { get; set; }
        public string? ContactEmail { get; set; }
        public string? SAPVendorNumber { get; set; }
        public string? ContactPhoneExtension { get; set; }
        public string? ContractNumber { get; set; }
        public int AppId { get; set; }
        public string? LinkedEsaId { get; set; }
        public string? AppStatus { get; set; }
        public string? ProjectDescription { get; set; }
        public string? ProgramName { get; set; }
        public string? ProgramType { get; set; }
        /// <summary>
        /// PaTabBox and SapContractNumber have internal setters, so only code in the same assembly
        /// can assign them. A JSON deserializer working through public setters leaves them null.
        /// </summary>
        public string? PaTabBox { get; internal set; }
        public string? SapContractNumber { get; internal set; }
        public string? UEI { get; set; }
    }
}
