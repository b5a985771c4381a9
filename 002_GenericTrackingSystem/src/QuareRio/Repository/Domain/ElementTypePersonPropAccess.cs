namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// Which prop access applies to an element type.
    /// </summary>
    public class ElementTypePersonPropAccess
    {
        public int ElementTypePersonPropAccessId { get; set; }
        public int ElementTypeId { get; set; }
        public int PersonPropAccessId { get; set; }
    }
}
