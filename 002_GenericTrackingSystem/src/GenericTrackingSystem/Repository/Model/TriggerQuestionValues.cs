/*
 * Lists the values a trigger question of a given element type can take, each with display text and
 * stored value, plus whether that type is supported.
 */
using System.Collections.Generic;
using QuareRio.Repository.Model;

namespace GenericTrackingSystem.Repository.Model
{
    public class TriggerQuestionValues
    {
        public int ElementTypeId { get; set; }
        public bool IsSupported { get; set; }
        public List<ListValue> TriggerValues { get; set; } = new List<ListValue>();
    }

    public class ListValue
    {
        public string Display { get; set; }
        public string Value { get; set; }
    }
}
