/*
 * Queries the given CUIs through the injected service and returns the results only when every
 * requested CUI came back; otherwise it throws an exception whose Romanian message lists the CUIs
 * that are missing.
 */
using ExcelInvoicesProcessor.Lib.Outcomes;

namespace ExcelInvoicesProcessor.Lib.Infrastructure
{
    public class AnafCuiQueryProcessor : IAnafCuiQueryProcessor
    {
        private readonly IAnafCuiQueryService _anafCuiQueryService;

        public AnafCuiQueryProcessor(IAnafCuiQueryService anafCuiQueryService)
        {
            _anafCuiQueryService = anafCuiQueryService;
        }

        public async Task<List<AnafCuiDetailsOutcome>> ProcessCuiAsync(List<long> cuis, string sqliteConnString)
        {
            List<AnafCuiDetailsOutcome> results = await _anafCuiQueryService.QueryCuiAsync(cuis, sqliteConnString);

            // An empty result reports every requested CUI, not just the missing ones.
            if (results.Count == 0)
            {
                throw new Exception("Nu au fost gasite informatii la ANAF pentru cui(urile): " + string.Join(", ", cuis) + ".");
            }

            // Except compares by value and drops duplicates, so a request of 1, 2, 2 with only 1
            // returned leaves 2.
            var notFoundCuis = cuis.Except([.. results.Select(s => s.Cui)]).ToList();

            if (notFoundCuis.Count > 0)
            {
                throw new Exception("Nu au fost gasite informatii la ANAF pentru cui(urile): " + string.Join(", ", notFoundCuis) + ".");
            }

            return results;
        }
    }
}
