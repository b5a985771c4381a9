/*
 * Adds imported list values, and whether the list already held values, to the success-and-message
 * result.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model.Response
{
    public class ImportPropListValueResponse : GenericResponse
    {
        public List<PropListValueDTO> PropListValues { get; set; }
        public bool ListHasExistingValues { get; set; }
    }
}
