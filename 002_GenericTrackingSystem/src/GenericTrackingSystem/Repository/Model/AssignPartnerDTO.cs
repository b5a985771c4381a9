/*
 * Holds one partner assignment: the entity name, FEIN and SAPVendorNumber, the assigned person,
 * the ESA program and contract, and creation, active and soft-delete fields.
 */
using GenericTrackingSystem.Repository.Model.Interfaces;
using System;

namespace GenericTrackingSystem.Repository.Model
{
    /// <summary>
    /// This Entity is associated with the data transfer of the QuareRio.Repository.Domain.AssignPartner table.
    /// </summary>
    public class AssignPartnerDTO
    {
        public int AssignPartnerId { get; set; }

        public string EntityName { get; set; }

        public string FEIN { get; set; }

        public string SAPVendorNumber { get; set; }

        /// <summary>
        /// Nothing here ties PeopleId to People.PeopleId; each is set on its own.
        /// </summary>
        public int PeopleId { get; set; }
        public PeopleDTO People { get; set; }

        public int EsaProgramId { get; set; }
        public string EsaProgramName { get; set; }

        public bool IsUpdated { get; set; } = false;
        public DateTime Created { get; set; }

        public int CreatedBy { get; set; }

        public bool Active { get; set; }

        /// <summary>
        /// DeletedBy and DeletedDate are nullable and stay null until a deletion is recorded.
        /// </summary>
        public int? DeletedBy { get; set; }
        public string EsaContractNumber { get; set; }
        public DateTime? DeletedDate { get; set; }
    }
}
