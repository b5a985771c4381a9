/*
 * Request body listing file ids; FileIds starts as an empty list.
 */
using System.Collections.Generic;
using System.Web;

namespace GenericTrackingSystem.Repository.Model
{
    public class BodyForGetUploadedFilesDto
    {
        public List<int> FileIds { get; set; } = new List<int>();
    }
}
