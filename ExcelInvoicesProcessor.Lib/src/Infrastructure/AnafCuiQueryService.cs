/*
 * Resolves company details for a list of CUIs by combining a SQLite cache with the ANAF
 * company-information service. QueryCuiAsync loads the cached rows, and GetDetailsDbModel sorts
 * each requested CUI into use-as-is, query or update. Only the query and update cases go to the
 * remote service, in batches. Fetched companies replace any stale row and are saved, then returned
 * with the fresh cached rows, all mapped through GetAnafCuiDetailsOutcomes.
 */
using ExcelInvoicesProcessor.Lib.CustomExceptions;
using ExcelInvoicesProcessor.Lib.Enums;
using ExcelInvoicesProcessor.Lib.Models;
using ExcelInvoicesProcessor.Lib.Outcomes;
using ExcelInvoicesProcessor.Lib.Repos;
using ExcelInvoicesProcessor.SqliteDb.Entities;

namespace ExcelInvoicesProcessor.Lib.Infrastructure
{
    public class AnafCuiQueryService : IAnafCuiQueryService
    {
        private readonly IAnafCuiDetailRepo _anafCuiDetailRepo;
        private readonly IAnafCompanyInformationQueryService _anafCompanyInformationQueryService;

        public AnafCuiQueryService(IAnafCuiDetailRepo anafCuiDetailRepo, IAnafCompanyInformationQueryService anafCompanyInformationQueryService)
        {
            _anafCuiDetailRepo = anafCuiDetailRepo;
            _anafCompanyInformationQueryService = anafCompanyInformationQueryService;
        }

        /// <summary>
        /// The result holds new details first and fresh cached ones after, so it does not follow
        /// the order of cuis. All batches are fetched before any row is deleted or saved, so a
        /// failing batch leaves the cache untouched.
        /// </summary>
        public async Task<List<AnafCuiDetailsOutcome>> QueryCuiAsync(List<long> cuis, string sqliteConnString)
        {
            var dbAnafCuiDetails = await _anafCuiDetailRepo.FindAsync(cuis, sqliteConnString);

            var detailsStatusList = GetDetailsDbModel(cuis, dbAnafCuiDetails);
            var dataToQuery = detailsStatusList.Where(c => c.ActionType is AnafCuiDetailsDbActionType.ToQuery or AnafCuiDetailsDbActionType.ToUpdate).ToList();

            if (dataToQuery.Count == 0)
            {
                // Also reached when cuis is empty; the remote service is not contacted.
                return GetAnafCuiDetailsOutcomes(dbAnafCuiDetails);
            }

            // Fresh cached rows are kept aside as the fallback when the remote lookup fails and
            // are appended to the final result.
            List<AnafCuiDetail> validDbAnafCuiDetails = detailsStatusList
                .Where(c => c is { ActionType: AnafCuiDetailsDbActionType.UseAsItIs, AnafCuiDetail: not null })
                .Select(s => s.AnafCuiDetail!)
                .ToList();

            try
            {
                var resultsToReturn = new List<AnafCuiDetail>();
                var anafFoundItems = new List<CompanyInformation>();

                // Each request is stamped with the current time. Chunk caps batches at
                // MaxBatchSize, e.g. 250 requests with a size of 100 give 100, 100 and 50. A size
                // below 1 makes Chunk throw ArgumentOutOfRangeException.
                var batchesToQuery = dataToQuery.Select(s => new AnafCompanyInfoQueryRequestModel { Cui = s.Cui, Data = DateTime.Now })
                    .Chunk(_anafCompanyInformationQueryService.MaxBatchSize);

                foreach (var batchDataToQuery in batchesToQuery)
                {
                    var anafResult = await _anafCompanyInformationQueryService.QueryMultipleAsync(batchDataToQuery);

                    // A null reply or any NotFound CUI ends the whole call. Unless every requested
                    // CUI has a fresh cached row, the exception is thrown and then rethrown by the
                    // catch below.
                    if (anafResult == null)
                    {
                        if (cuis.Count != validDbAnafCuiDetails.Count)
                        {
                            throw new AnafCompanyInformationQueryException("Nu au fost gasite date valide la ANAF pentru cui-urile " +
                                                                      string.Join(", ", batchDataToQuery.Select(s => s.Cui).ToList()));
                        }

                        return GetAnafCuiDetailsOutcomes(validDbAnafCuiDetails);
                    }

                    if (anafResult.NotFound.Length > 0)
                    {
                        if (cuis.Count != validDbAnafCuiDetails.Count)
                        {
                            throw new AnafCompanyInformationQueryException("Nu au fost gasite date valide la ANAF pentru cui-urile " + string.Join(", ", anafResult.NotFound));
                        }

                        return GetAnafCuiDetailsOutcomes(validDbAnafCuiDetails);
                    }

                    anafFoundItems.AddRange(anafResult.Found.ToList());
                }

                foreach (var anafInfo in anafFoundItems)
                {
                    // Companies whose CUI was not queued are skipped; with duplicate queued CUIs
                    // only the first entry is used.
                    AnafCuiDetailsDbModel? detailStatus = dataToQuery.FirstOrDefault(c => c.Cui == anafInfo.Cui);

                    if (detailStatus != null)
                    {
                        if (detailStatus.ActionType == AnafCuiDetailsDbActionType.ToUpdate)
                        {
                            //remove it now, so we can insert a new entry
                            await _anafCuiDetailRepo.DeleteAsync(detailStatus.AnafCuiDetail!, sqliteConnString);
                        }

                        // RequestedAt is stamped now, and GetDetailsDbModel compares it on later
                        // calls to judge freshness.
                        var newEntry = new AnafCuiDetail
                        {
                            Cui = anafInfo.Cui,
                            Address = anafInfo.AdresaCompleta,
                            AutoCode = anafInfo.CodAuto,
                            City = anafInfo.Localitate,
                            CityCode = anafInfo.CodLocalitate,
                            County = anafInfo.Judet,
                            CountyCode = anafInfo.CodJudet,
                            IsActive = !anafInfo.EsteInactiv,
                            IsVatPayer = anafInfo.EstePlatitorTva,
                            IsVatRegistered = anafInfo.EsteInregistratTvaLaIncasare,
                            Name = anafInfo.Denumire,
                            RegCom = anafInfo.NumarRegistrulCompertului,
                            RequestedAt = DateTime.Now,
                            RegistrationStatus = anafInfo.StareInregistrare
                        };

                        await _anafCuiDetailRepo.SaveAsync(newEntry, sqliteConnString);
                        resultsToReturn.Add(newEntry);
                    }
                }

                if (validDbAnafCuiDetails.Count > 0)
                {
                    resultsToReturn.AddRange(validDbAnafCuiDetails);
                }

                return GetAnafCuiDetailsOutcomes(resultsToReturn);
            }
            catch (AnafCompanyInformationQueryException)
            {
                // Exceptions of this type from the loop or from QueryMultipleAsync end up here.
                if (cuis.Count != validDbAnafCuiDetails.Count)
                {
                    throw;
                }

                return GetAnafCuiDetailsOutcomes(validDbAnafCuiDetails);
            }
        }

        /// <summary>
        /// Builds one model per entry of cuis, in input order. A CUI with no cached row gives
        /// ToQuery. A row requested in another calendar month or year, or before the fixed cutoff,
        /// gives ToUpdate; any other row gives UseAsItIs. Example: a row requested near the end of
        /// last month becomes ToUpdate though only days old.
        /// </summary>
        private List<AnafCuiDetailsDbModel> GetDetailsDbModel(List<long> cuis, List<AnafCuiDetail> details)
        {
            var result = new List<AnafCuiDetailsDbModel>();

            foreach (var cui in cuis)
            {
                AnafCuiDetail? detail = details.FirstOrDefault(s => s.Cui == cui);

                if (detail == null)
                {
                    result.Add(new AnafCuiDetailsDbModel { AnafCuiDetail = null, Cui = cui, ActionType = AnafCuiDetailsDbActionType.ToQuery });
                }
                else
                {
                    //the record was requested in another month so, it needs information update
                    //OR the information was inserted before 2024-06-04 15:30

                    if(detail.RequestedAt.Month != DateTime.Now.Month || detail.RequestedAt.Year != DateTime.Now.Year || detail.RequestedAt < new DateTime(2024, 6, 4, 15, 30,0))
                    {
                        result.Add(new AnafCuiDetailsDbModel { AnafCuiDetail = detail, Cui = cui, ActionType = AnafCuiDetailsDbActionType.ToUpdate });
                    }
                    else
                    {
                        result.Add(new AnafCuiDetailsDbModel { AnafCuiDetail = detail, Cui = cui, ActionType = AnafCuiDetailsDbActionType.UseAsItIs });
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Keeps list order; IsActive, IsVatRegistered and RequestedAt are not carried into the
        /// outcome.
        /// </summary>
        private List<AnafCuiDetailsOutcome> GetAnafCuiDetailsOutcomes(List<AnafCuiDetail> data)
        {
            return data.Select(s => new AnafCuiDetailsOutcome
            {
                Cui = s.Cui,
                CityName = s.City,
                CityCode = s.CityCode,
                CountyName = s.County,
                CountyCode = s.CountyCode,
                CountyCarPlateCode = s.AutoCode,
                Address = s.Address,
                CompanyName = s.Name,
                RegComNo = s.RegCom,
                IsVatPayer = s.IsVatPayer,
                RegistrationStatus = s.RegistrationStatus,
            }).ToList();
        }
    }
}
