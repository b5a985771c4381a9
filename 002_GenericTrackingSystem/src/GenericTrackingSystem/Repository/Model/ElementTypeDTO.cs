/*
 * Describes a kind of control element with flags for activity, duplicates, grid and tab use and
 * multiple values; CanHaveMultiValue starts false.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class ElementTypeDTO
    {
        public int ElementTypeId { get; set; }
        public string ShortName { get; set; }
        public bool Active { get; set; }

        public bool AllowDuplicate { get; set; }

        public bool AllowGrid { get; set; }
        
        public bool AllowTabs { get; set; }

        public bool CanHaveMultiValue { get; set; } = false;

    }
}
