/*
 * Holds one invoice line with its amount and creation time. InvoiceId ties it to an invoice
 * header, and every field is nullable, including Deleted.
 */
using System;

namespace GenericTrackingSystem.Repository.Model
{
    public class EsaInvoiceItemDTO
    {
        public int? InvoiceItemId { get; set; }
        public string? EsaId { get; set; }
        public decimal? Amount { get; set; }
        public int? InvoiceId { get; set; }
        public int? EmfLineNbr { get; set; }
        public string? AppropNbr { get; set; }
        public DateTime? DateCreated { get; set; }
        public bool? Deleted { get; set; }
    }
}
