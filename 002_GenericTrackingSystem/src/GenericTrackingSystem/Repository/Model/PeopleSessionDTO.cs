/*
 * Records a person's session: the person id, a Guid session id, the log-in date, and created and
 * last-updated user ids and timestamps.
 */
using System;

namespace GenericTrackingSystem.Repository.Model
{
    public class PeopleSessionDTO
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
