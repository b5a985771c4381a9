/*
 * Pairs a person-property access id with its short name.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class PersonPropAccessDTO
    {
        public int PersonPropAccessId { get; set; }
        public string ShortName { get; set; }
    }
}
