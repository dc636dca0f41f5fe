/*
 * Posts company IDs with dates to a VAT-payer web service and turns the reply into company
 * records. QuerySingleAsync puts one ID into a list and passes it to QueryMultipleAsync.
 * QueryMultipleAsync checks the batch limit, sends a lower-cased JSON array through one static
 * HttpClient, deserializes the reply and maps each found entry to CompanyInformation. A reply that
 * looks like maintenance raises AnafWebserviceMaintenanceException, other failures are wrapped in
 * AnafCompanyInformationQueryException, and a reply with nothing found yields null.
 */
using ExcelInvoicesProcessor.Lib.CustomExceptions;
using ExcelInvoicesProcessor.Lib.Models;
using ExcelInvoicesProcessor.Lib.Outcomes;
using Newtonsoft.Json;

namespace ExcelInvoicesProcessor.Lib.Infrastructure
{
    public class AnafCompanyInformationQueryService : IAnafCompanyInformationQueryService
    {
        public static int DefaultMaxBatchSize => 100;

        private readonly int _maxBatchSize;
        public int MaxBatchSize => _maxBatchSize;


        /// <summary>
        /// Static, so every instance of the service sends through the same client.
        /// </summary>
        private readonly static HttpClient HttpClient = new();
        /// <summary>
        /// National tax authority VAT payer endpoint, or the address in ANAF_BASE_URL when set;
        /// requests are posted as a JSON array of ID and date pairs.
        /// </summary>
        private readonly string _anafBaseUrl = Environment.GetEnvironmentVariable("ANAF_BASE_URL") ?? "https://webservicesp.anaf.ro/api/PlatitorTvaRest/v9/tva";

        public AnafCompanyInformationQueryService()
        {
            _maxBatchSize = DefaultMaxBatchSize;
        }

        /// <summary>
        /// The value is not checked: with 0, every non-empty batch is rejected and only an empty
        /// list gets through.
        /// </summary>
        public AnafCompanyInformationQueryService(int maxBatchSize)
        {
            _maxBatchSize = maxBatchSize;
        }

        /// <summary>
        /// A missing date becomes the current local time, and the serializer keeps only its
        /// yyyy-MM-dd part.
        /// </summary>
        public async Task<AnafCompanyInformationQueryOutcome?> QuerySingleAsync(long cui, DateTime? data = null)
        {
            List<AnafCompanyInfoQueryRequestModel> requestData =
            [
                new AnafCompanyInfoQueryRequestModel() {
                    Cui = cui,
                    Data = data ?? DateTime.Now
                }
            ];

            return await QueryMultipleAsync(requestData);
        }

        public async Task<AnafCompanyInformationQueryOutcome?> QueryMultipleAsync(ICollection<AnafCompanyInfoQueryRequestModel> requestData)
        {

            // The limit is checked before any network call, so with the default, 101 entries throw
            // ArgumentException and nothing is sent.
            if (requestData.Count > MaxBatchSize)
            {
                throw new ArgumentException($"Maximum batch size of {MaxBatchSize} exceeded", nameof(requestData));
            }

            var jsonSerialierSettings = new JsonSerializerSettings() { DateFormatString = "yyyy-MM-dd" };
            // The whole payload is lower-cased, property names included, so a member named Cui is
            // sent as cui; dates contain only digits and dashes and do not change.
            var jsonContent = JsonConvert
                .SerializeObject(requestData, jsonSerialierSettings)
                .ToLowerInvariant();

            AnafCompanyInformationQueryModel? parsedResults;
            // Declared outside the try so the body read inside it can be copied into the outcome's
            // RawResponse.
            var rawResponse = "";

            try
            {
                using var httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, _anafBaseUrl);
                httpRequestMessage.Content = new StringContent(jsonContent);
                httpRequestMessage.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");

                var httpResponse = await HttpClient.SendAsync(httpRequestMessage);
                rawResponse = await httpResponse.Content.ReadAsStringAsync();

                // On a non-success status the HttpRequestException goes to the outer catch and is
                // wrapped there.
                httpResponse.EnsureSuccessStatusCode();

                try
                {
                    parsedResults = JsonConvert.DeserializeObject<AnafCompanyInformationQueryModel>(rawResponse)
                        ?? throw new Exception("Could not deserialize response");
                }
                catch (Exception e)
                {

                    // A body that cannot be parsed counts as maintenance when it contains the
                    // given word or its content type is not application/json; anything else is
                    // rethrown as is.
                    if (rawResponse.Contains("lucrare", StringComparison.InvariantCultureIgnoreCase)
                    || httpResponse.Content.Headers.ContentType is { } contentType && !contentType.MediaType.Equals("application/json", StringComparison.InvariantCultureIgnoreCase)
                    )
                    {
                        throw new AnafWebserviceMaintenanceException(e);
                    }
                    else
                    {
                        throw;
                    }

                }
            }
            catch (Exception e) when (e is not AnafWebserviceMaintenanceException)
            {
                throw new AnafCompanyInformationQueryException("Error performing ANAF query for " + jsonContent + ".", e);
            }

            // Since && binds before ||, the result is null when both lists are empty or every
            // requested ID is not found; e.g. 3 requested with 3 not found gives null, and 2 found
            // out of 3 gives an outcome.
            if (parsedResults.Found.Length == 0 && parsedResults.NotFound.Length == 0 || parsedResults.NotFound.Length == requestData.Count)
            {
                return null;
            }

            return new AnafCompanyInformationQueryOutcome()
            {
                Found = parsedResults.Found.Select(s =>
                {
                    // A non-blank Tara switches all five location values to the F-prefixed fields;
                    // otherwise each one falls back to its F-prefixed field only when blank, so a
                    // blank Judet with FJudet "Y" gives "Y".
                    bool isTara = !string.IsNullOrWhiteSpace(s.Tara);

                    string? judet = isTara || string.IsNullOrWhiteSpace(s.Judet) ? s.FJudet : s.Judet;
                    string? localitate = isTara || string.IsNullOrWhiteSpace(s.Localitate) ? s.FLocalitate : s.Localitate;
                    string? codAuto = isTara || string.IsNullOrWhiteSpace(s.CodAuto) ? s.FCodAuto : s.CodAuto;
                    string? codLocalitate = isTara || string.IsNullOrWhiteSpace(s.CodLocalitate) ? s.FCodLocalitate : s.CodLocalitate;
                    string? codJudet = isTara || string.IsNullOrWhiteSpace(s.CodJudet) ? s.FCodJudet : s.CodJudet;

                    return new CompanyInformation
                    {
                        Data = s.Data,
                        Cui = s.Cui,
                        NumarRegistrulCompertului = s.NumarRegistrulCompertului?.Trim() ?? "",
                        Denumire = s.Denumire.Trim(),
                        AdresaCompleta = s.AdresaCompleta.Trim(),
                        EstePlatitorTva = s.EstePlatitorTva,
                        EsteInregistratTvaLaIncasare = s.EsteInregistratTvaLaIncasare,
                        EsteInactiv = s.EsteInactiv,
                        EsteInregistratEFactura = s.EsteInregistratEFactura,
                        StareInregistrare = s.StareInregistrare,
                        Judet = (judet ?? "").Trim(),
                        Localitate = (localitate ?? "").Trim(),
                        CodAuto = (codAuto ?? "").Trim(),
                        CodLocalitate = (codLocalitate ?? "").Trim(),
                        CodJudet = (codJudet ?? "").Trim(),
                    };
                }).ToArray(),
                NotFound = parsedResults.NotFound,
                RawResponse = rawResponse,
            };
        }
    }
}
