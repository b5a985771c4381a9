using System;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A person's comment on a prop of a section of an application.
    /// </summary>
    public class Comments
    {
        public int Id { get; set; }
        public int PeopleId { get; set; }
        public DateTime CreatedDate { get; set; }
        public string Comment { get; set; }
        public bool IsEdited { get; set; }
        public int? EditedBy { get; set; }
        public int ZENDALIXApplicationID { get; set; }
        public int PropId { get; set; }
        public int SectionId { get; set; }
    }
}
