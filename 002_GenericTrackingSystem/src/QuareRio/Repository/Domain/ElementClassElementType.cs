namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// Allows an element class for an element type.
    /// </summary>
    public class ElementClassElementType
    {
        public int ElementClassElementTypeId { get; set; }
        public int ElementClassId { get; set; }
        public ElementClass ElementClass { get; set; }
        public int ElementTypeId { get; set; }
        public ElementType ElementType { get; set; }
    }
}
