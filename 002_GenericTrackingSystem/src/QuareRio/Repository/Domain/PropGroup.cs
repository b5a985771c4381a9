/*
 * Names a group of props, which PropGroupProp rows link into it, and holds a list of
 * PropGroupContainer rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class PropGroup
    {
        public int PropGroupId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        
        /// <summary>
        /// Creates both lists empty so code can add to them at once; the public setters can still
        /// replace them later.
        /// </summary>
        public PropGroup()
        {
            PropGroupContainers = new List<PropGroupContainer>();
            PropGroupProps = new List<PropGroupProp>();
        }

        public virtual List<PropGroupContainer> PropGroupContainers { get; set; }

        public virtual List<PropGroupProp> PropGroupProps { get; set; }
    }
}
