/*
 * Links one element class to one element type by their ids, with navigation objects for both
 * sides.
 */
namespace GenericTrackingSystem.Repository.Model
{
  public  class ElementClassElementTypeDTO
    {
        public int ElementClassElementTypeId { get; set; }

        public int ElementClassId { get; set; }

        public int ElementTypeId { get; set; }

        public ElementTypeDTO ElementType { get; set; }

        public ElementClassDTO ElementClass { get; set; }
    }
}
