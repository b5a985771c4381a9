using System;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// How a prop is displayed in a program: its label, placeholder and order.
    /// </summary>
    public class PropDisplay
    {
        public int PropDisplayId { get; set; }
        public int ZENDALIXProgramId { get; set; }
        public int PropId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public string PlaceHolder { get; set; }
        public int Ordering { get; set; }
        public bool Deleted { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
