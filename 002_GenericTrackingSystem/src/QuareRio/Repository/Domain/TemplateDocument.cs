/*
 * Records a document made from a template for a template application, with its path, status,
 * created and modified times and ids, and the field values used in it.
 */
using System;
using System.Collections.Generic;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A document made from a template for a template application.
    /// </summary>
    public class TemplateDocument
    {
        public int TemplateDocumentId { get; set; }
        public string DocumentPath { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Uses Created and Modified names rather than the CreatedDateTime and LastUpdatedDateTime
        /// of most entities here.
        /// </summary>
        public DateTime Created { get; set; }
        public DateTime Modified { get; set; }
        public int CreatedById { get; set; }
        public int ModifiedById { get; set; }
        public int TemplateId { get; set; }
        public Template Template { get; set; }
        public int TemplateApplicationId { get; set; }
        public TemplateApplication TemplateApplication { get; set; }
        public List<TemplateFieldValue> TemplateFieldValues { get; set; }
    }
}
