/*
 * Holds the header of one invoice; every field is nullable, so a missing value reads as null.
 */
using System;

namespace GenericTrackingSystem.Repository.Model
{
    public class EsaInvoiceDTO
    {
        public string? EsaId { get; set; }
        public int? InvoiceId { get; set; }
        public string? InvoiceNbr { get; set; }
        public DateTime? InvoiceDate { get; set; }
    }
}
