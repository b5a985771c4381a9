/*
 * Join row putting a Prop into a PropGroup, with an active flag and a display order.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class PropGroupProp
    {
        public int PropGroupPropId { get; set; }
        public int PropGroupId { get; set; }
        /// <summary>
        /// The group that holds this row (PropGroupId).
        /// </summary>
        public virtual PropGroup PropGroup { get; set; }
        
        public int PropId { get; set; }
        public virtual Prop Prop { get; set; }

        public bool Active { get; set; }
        /// <summary>
        /// Orders props inside one group; nothing here enforces uniqueness.
        /// </summary>
        public int PropDisplayOrder { get; set; }
    }
}
