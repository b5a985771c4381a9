/*
 * Holds a grantee's contact, contract and program details as flat strings. ContractNumber and
 * ContractNumberInternal are two separate fields, and EsaProgramId is a plain int that reads 0
 * when unset.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class GranteeDetailDTO
    {
        public string UserEmail { get; set; }
        public string FEIN { get; set; }
        public string ContractNumberInternal { get; set; }
        public string ContractNumber { get; set; }
        public string GranteeName { get; set; }
        public string ContactName { get; set; }
        public string ContactPhone { get; set; }
        public string ContactTitle { get; set; }
        public string ContactEmail { get; set; }
        public string ContactAddress { get; set; }
        public string ProgramName { get; set; }
        public string ContactPhoneExtension { get; set; }
        public int EsaProgramId { get; set; }
        /// <summary>
        /// Contact and EntityName sit beside ContactName and GranteeName as separate fields;
        /// nothing here copies one into the other.
        /// </summary>
        public string Contact { get; set; }
        public string EntityName { get; set; }
    }
}
