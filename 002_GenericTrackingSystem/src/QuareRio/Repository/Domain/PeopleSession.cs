using System;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A signed-in session of a person; SessionId is the GUID the "user" cookie carries.
    /// </summary>
    public class PeopleSession
    {
        public int PeopleSessionId { get; set; }
        public int PeopleId { get; set; }
        public Guid SessionId { get; set; }
        public DateTime LogInDate { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
