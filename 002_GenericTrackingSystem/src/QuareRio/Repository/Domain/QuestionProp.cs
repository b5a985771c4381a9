/*
 * Join row linking one Question to one Prop, the reverse side of Question.QuestionProps.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class QuestionProp
    {
        public int QuestionPropId { get; set; }

        public int PropId { get; set; }
        public virtual Prop Prop { get; set; }

        public int QuestionId { get; set; }

        public virtual Question Question { get; set; }
    }
}
