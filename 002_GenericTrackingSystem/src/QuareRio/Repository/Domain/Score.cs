/*
 * Named score with an optional Prop, whose list values are given numbers through
 * ScorePropListValue rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class Score
    {
        public int ScoreId { get; set; }

        public string ShortName { get; set; }
        public string Description { get; set; }
        public int? PropId { get; set; }

        public Prop Prop { get; set; }

        /// <summary>
        /// Not initialized, so it stays null until assigned or loaded.
        /// </summary>
        public List<ScorePropListValue> ScorePropListValues { get; set; }
    }
}
