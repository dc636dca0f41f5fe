/*
 * Groups an invoice number object, its remote invoice details and a tweaked UBL mapping, and
 * defines an exception wrapping another.
 */
using static TalmeZo.TelvezaApiClient;
using Newtonsoft.Json;
using RestSharp;
using System;
using Microsoft.EntityFrameworkCore;

namespace TalmeZo
{
    class AlreadyPresentInvoiceContainer
    {
        public CuiInvoiceNumberObject? Invoice { get; set; }
        public InvoiceDetailsResponseItemBase? TelvezaInvoice { get; set; }

        public UblMappingContainer TweakedInvoice { get; set; }
    }

    internal class AnafWebserviceMaintenanceException : Exception
    {
        /// <summary>
        /// A null message makes Exception supply its default text, while the cause stays in
        /// InnerException.
        /// </summary>
        public AnafWebserviceMaintenanceException(Exception innerException) : base(null, innerException)
        {
        }
    }
}
