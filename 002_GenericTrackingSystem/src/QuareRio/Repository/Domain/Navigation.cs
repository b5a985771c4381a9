/*
 * Entity Framework maps these properties to columns, and each of the two ForeignKey attributes
 * ties a related list or object to the nullable id that holds its key.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A menu entry with its child entries, the programs under it and who may see it.
    /// </summary>
    public class Navigation
    {
        public int NavigationId { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public string Path { get; set; }
        public bool IsActive { get; set; }
        public int DisplayOrder { get; set; }
        /// <summary>
        /// Null means the entry has no parent; the entries whose ParentNavigationId holds this
        /// entry's id make up its Navigations list.
        /// </summary>
        public int? ParentNavigationId { get; set; }
        [ForeignKey("ParentNavigationId")]
        public List<Navigation> Navigations { get; set; }
        /// <summary>
        /// Null leaves the entry without an icon; the attribute below pairs this id with IconClass.
        /// </summary>
        public int? IconCLassId { get; set; }
        [ForeignKey("IconCLassId")]
        public IconClass IconClass { get; set; }
        public List<ZENDALIXProgram> Programs { get; set; }
        public List<NavigationPrivileges> NavigationPrivileges { get; set; }
    }
}
