namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A person profile a person holds; IsDefault marks the one used at sign-in.
    /// </summary>
    public class PeoplePersonProfile
    {
        public int Id { get; set; }
        public int PeopleId { get; set; }
        public int PersonProfileId { get; set; }
        public bool IsDefault { get; set; }
    }
}
