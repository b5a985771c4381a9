using System;
using System.Collections.Generic;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A person who signs in; Username comes from the sign-in service, EndDate ends the person's access.
    /// </summary>
    public class People
    {
        public int PeopleId { get; set; }
        public string Username { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Phone { get; set; }
        public string ImagePath { get; set; }
        public int PersonProfileId { get; set; }
        public PersonProfile PersonProfile { get; set; }
        public DateTime? EndDate { get; set; }
        public List<AssignPartner> AssignPartners { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
