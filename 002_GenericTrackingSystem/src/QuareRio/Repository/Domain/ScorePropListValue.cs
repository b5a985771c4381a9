/*
 * Gives a decimal ScoreValue to one PropListValue of a Prop within a Score. It uses three required
 * ids, each with a navigation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class ScorePropListValue 
    {
        public int ScorePropListValueId { get; set; }

        public int ScoreId { get; set; }

        public int PropId { get; set; }

        public int PropListValueId { get; set; }

        public decimal ScoreValue { get; set; }

        public Score Score { get; set; }

        public Prop Prop { get; set; }

        public PropListValue PropListValue { get; set; }
    }
}
