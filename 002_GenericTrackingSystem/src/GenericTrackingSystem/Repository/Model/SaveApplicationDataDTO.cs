/*
 * Carries one save for an application and a user GUID. It holds grid values, question group format
 * values, repeatable grid sets and prop values. Only QuestionGroupFormatValues starts empty; the
 * other lists are null until set.
 */
using GenericTrackingSystem.Repository.Model;
using System;
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class SaveApplicationDataDTO
    {
        public int ZENDALIXApplicationId { get; set; }
        public Guid UserGuid { get; set; }
        public List<DataGridValueDTO> DataGridValues { get; set; }
        public List<QuestionGroupFormatDTO> QuestionGroupFormatValues { get; set; } = new List<QuestionGroupFormatDTO>();
        public List<SaveGridRepeatableDTO> SaveGridRepeatables { get; set; }
        public List<GetPropValueDTO> PropValues { get; set; }
    }
    /// <summary>
    /// Each entry names a grid container property, an optional question id, and that grid's values.
    /// </summary>
    public class SaveGridRepeatableDTO
    {
        public int GridRepeatableContainerPropertyId { get; set; }
        public int? QuestionId { get; set; }
        public List<GridRepeatableValueDTO> GridRepeatableValues { get; set; }
    }
}
