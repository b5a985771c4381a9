/*
 * Pairs a user GUID with a list of prop values, which is null until assigned.
 */
using GenericTrackingSystem.Repository.Model;
using System;
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class SaveBulkEditDataDTO
    {
        public Guid UserGuid { get; set; }
        public List<GetPropValueDTO> PropValues { get; set; }
    }
}
