/*
 * Bundles application records, invoices and invoice items into one result; the three lists are
 * separate and are linked only by their EsaId values.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class EsaDataDTO
    {
        public List<EsaApplicationDataDTO> EsaApplicationData { get; set; }
        public List<EsaInvoiceDTO> EsaInvoices { get; set; }
        public List<EsaInvoiceItemDTO> EsaInvoiceItems { get; set; }
    }
}
