namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A kind of form element (TextBox, DropDown, ...) and what a prop of that kind may do.
    /// </summary>
    public class ElementType
    {
        public int ElementTypeId { get; set; }
        public string ShortName { get; set; }
        public bool Active { get; set; }
        public bool AllowDuplicate { get; set; }
        public bool AllowGrid { get; set; }
        public bool AllowTabs { get; set; }
        public bool CanHaveMultiValue { get; set; }
    }
}
