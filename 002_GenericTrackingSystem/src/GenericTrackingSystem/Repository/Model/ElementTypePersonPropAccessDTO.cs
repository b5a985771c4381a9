/*
 * Links an element type to a person prop access entry by ids, with the access entry itself.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class ElementTypePersonPropAccessDTO
    {
        public int ElementTypePersonPropAccessId { get; set; }
        public int ElementTypeId { get; set; }
        public int PersonPropAccessId { get; set; }

        public PersonPropAccessDTO PersonPropAccess { get; set; }
    }
}
