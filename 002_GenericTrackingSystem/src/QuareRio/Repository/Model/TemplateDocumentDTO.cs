/*
 * A data carrier for one document tied to a template and a template application. It holds a path,
 * a status, created and modified times, and the ids of the users who created and last changed it.
 * Its field-value list starts empty.
 */
using System;
using System.Collections.Generic;

namespace QuareRio.Repository.Model
{
    public class TemplateDocumentDTO
    {
        public int TemplateDocumentId { get; set; }
        public string DocumentPath { get; set; }
        public string Status { get; set; }
        public DateTime Created { get; set; }
        public DateTime Modified { get; set; }
        public int CreatedById { get; set; }
        public int ModifiedById { get; set; }
        public int TemplateId { get; set; }
        public TemplateDTO Template { get; set; }
        public int TemplateApplicationId { get; set; }
        public TemplateApplicationDTO TemplateApplication { get; set; }
        public List<TemplateFieldValueDTO> TemplateFieldValues { get; set; } = new List<TemplateFieldValueDTO>();
    }
}
