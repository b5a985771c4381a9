/*
 * Link entity that pairs one Prop with one PropGroup, keeping each foreign key id beside its
 * navigation.
 */
namespace QuareRio.Repository.Domain
{
    public class PropGroupContainer
    {
        public int PropGroupContainerId { get; set; }
        public int PropId { get; set; }
        public virtual Prop Prop { get; set; }
        public int PropGroupId { get; set; }
        public virtual PropGroup PropGroup { get; set; }

    }
}
