/*
 * Describes one person with contact details, audit stamps, an optional end date, profile links and
 * assigned partners.
 */
using GenericTrackingSystem.Repository.Model;
using System;
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class PeopleDTO
    {
        public int PeopleId { get; set; }
        public int PersonProfileId { get; set; }
        public string Username { get; set; }
        public string Email{ get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Phone { get; set; }
        public string ImagePath { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
        public int CreatedById { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// PeoplePersonProfiles starts null while AssignPartners starts empty. PersonProfileId and
        /// PersonProfile are separate fields, so the object can be null while the id is set.
        /// </summary>
        public List<PeoplePersonProfileDTO> PeoplePersonProfiles { get; set; }
        public List<AssignPartnerDTO> AssignPartners { get; set; } = new List<AssignPartnerDTO>();
        public PersonProfileDTO PersonProfile { get; set; }
    }
}
