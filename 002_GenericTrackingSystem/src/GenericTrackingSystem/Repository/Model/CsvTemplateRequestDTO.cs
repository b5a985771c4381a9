/*
 * Requests a CSV template for one program, with selected application ids and Prop ids, both in
 * lists that start empty.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class CsvTemplateRequestDTO
    {
        public int ProgramId { get; set; }
        public List<int> SelectedApplicationIds { get; set; } = new List<int>();
        public List<int> SelectedPropIds { get; set; } = new List<int>();
    }
}
