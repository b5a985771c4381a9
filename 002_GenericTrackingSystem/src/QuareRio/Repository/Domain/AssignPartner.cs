using System;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A partner organisation assigned to a person for an ESA program; soft deleted through Active/DeletedBy/DeletedDate.
    /// </summary>
    public class AssignPartner
    {
        public int AssignPartnerId { get; set; }
        public string EntityName { get; set; }
        public string FEIN { get; set; }
        public string SAPVendorNumber { get; set; }
        public int PeopleId { get; set; }
        public People People { get; set; }
        public int EsaProgramId { get; set; }
        public string EsaProgramName { get; set; }
        public string EsaContractNumber { get; set; }
        public DateTime Created { get; set; }
        public int CreatedBy { get; set; }
        public bool Active { get; set; }
        public int? DeletedBy { get; set; }
        public DateTime? DeletedDate { get; set; }
    }
}
