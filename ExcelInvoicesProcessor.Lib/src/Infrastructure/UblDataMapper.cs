/*
 * Converts one invoice's extracted spreadsheet data, the supplier's settings and looked-up ANAF
 * company records into a UBL InvoiceType, and collects warnings wherever a default value was
 * filled in. MapData picks the document currency from the lines. It then fills the invoice in a
 * fixed order: header, supplier, buyer, payment terms, tax totals, monetary totals and lines.
 * Every step writes into the same InvoiceType through a ref parameter. A header type code of "381"
 * is passed on as a credit-note flag, and the tax, total and line steps then negate their amounts.
 * Missing required data stops the mapping with an exception rather than producing a partial
 * invoice.
 */
using ExcelInvoicesProcessor.Lib.ExtensionMethods;
using ExcelInvoicesProcessor.Lib.Internal;
using ExcelInvoicesProcessor.Lib.Models;
using ExcelInvoicesProcessor.Lib.Outcomes;
using ExcelInvoicesProcessor.Lib.CustomExceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ExcelInvoicesProcessor.Lib.Infrastructure;
public class UblDataMapper : IUblDataMapper
{
    /// <summary>
    /// Type code written when the header says "381" or gives no type code.
    /// </summary>
    private const string InvoiceTypeCode = "380";
    /// <summary>
    /// Default document currency, used for lines with no currency. It is always the tax currency.
    /// </summary>
    private const string InvoiceCurrency = "RON";
    /// <summary>
    /// Bucharest is recognised either by this county code or by the car plate code below. City
    /// names for it must then take the form SECTOR plus a digit from 1 to 6.
    /// </summary>
    private const string BucurestiCodJudet = "40";
    private const string BucurestiCodAuto = "B";
    private const string BucurestiCityNamePrefix = "SECTOR";
    /// <summary>
    /// Prefixed to the county for Romanian addresses only, so county "CJ" becomes "RO-CJ".
    /// </summary>
    private const string CountrySubentityPrefix = "RO-";
    private const string CountryValue = "RO";
    private const string TaxScheme = "VAT";
    private const string PaymentTermsNoteValue = "Termen plata conform Cod Fiscal sau conditii contractuale, daca exista.";
    private const string TaxCategoryExemptReason = "Scutit cf Cod Fiscal.";
    private const string InvoiceCustomizationId = "urn:cen.eu:en16931:2017#compliant#urn:efactura.mfinante.ro:CIUS-RO:1.0.1";
    private const string PaymentMeansCode = "42";

    /// <summary>
    /// Runs the section mappers in a fixed order. MapHeaderData must come first because it sets
    /// invoice.ID, which the buyer mapper uses in its exception messages. The returned outcome
    /// holds the filled invoice together with any default-value warnings.
    /// </summary>
    public UblMappingOutcome MapData(ProcessedExcelExtractedData data, SupplierDetails supplierDetails, List<AnafCuiDetailsOutcome> anafCuiData)
    {
        
        var invoice = new InvoiceType();
        var warnings = new List<string>();

        invoice.PaymentMeans = [
            new PaymentMeansType
            {
                // Only a single payment means is written. It carries the supplier's bank account
                // with all spaces removed, so "RO49 AAAA 1B31" becomes "RO49AAAA1B31".
                PaymentMeansCode = new PaymentMeansCodeType { Value = PaymentMeansCode },
                PayeeFinancialAccount = new FinancialAccountType
                {
                    ID = new IDType { Value = supplierDetails.BankAccount.Replace(" ", "") },
                    Name = new NameType1 { Value = supplierDetails.BankName },
                }
            }
        ];
        // Each line reports a currency, where a blank counts as RON and the rest are upper-cased,
        // and duplicates are merged. For example, lines with "eur", "EUR" and a blank give {"EUR",
        // "RON"}.
        var invoiceLinesExpectedCurrencies = data.InvoiceLines.Select(x => string.IsNullOrWhiteSpace(x.InvoiceCurrency) ? InvoiceCurrency : x.InvoiceCurrency.ToUpperInvariant()).Distinct().ToList();
        var invoiceCurrency = InvoiceCurrency;
        // A foreign currency is used only when every line agrees on it. Mixed sets like the
        // two-entry example above leave the document in RON.
        if (invoiceLinesExpectedCurrencies.Count == 1)
        {
            var detectedCurrency = invoiceLinesExpectedCurrencies[0];
            if (detectedCurrency != InvoiceCurrency)
            {
                invoiceCurrency = detectedCurrency;
            }
        }

        MapHeaderData(data.InvoiceData.HeaderData, invoiceCurrency, ref invoice);
        MapSupplierData(supplierDetails, ref invoice);
        // Natural persons and external clients are mapped without ANAF data. Any other buyer must
        // have an ANAF entry with the same Cui, otherwise the whole mapping is aborted.
        AnafCuiDetailsOutcome? currentAnafData = data.InvoiceClientData.IsNaturalPerson || data.InvoiceClientData.IsExternal
            ? null
            : ((anafCuiData.FirstOrDefault(c => c.Cui == data.InvoiceClientData.Cui)) ?? throw new UblDataMapperException($"The ANAF data for buyer {data.InvoiceClientData.Cui} from invoice {data.InvoiceData.HeaderData.InvoiceNumber}/{data.InvoiceData.HeaderData.InvoiceIssuedDate:dd.MM.yyyy} could not be found."));
        MapBuyerData(data.InvoiceClientData, currentAnafData, ref invoice);
        MapPaymentTerms(data.InvoiceData, ref invoice, ref warnings);
        // The same credit-note test is repeated for the tax totals, the monetary totals and the
        // lines. Each of those mappers flips the signs itself.
        MapTaxTotalData(data.InvoiceLines, data.InvoiceData.HeaderData.InvoiceTypeCode == "381", invoiceCurrency, ref invoice, ref warnings);
        MapLegalMonetaryTotal(data.InvoiceData.FooterData, data.InvoiceLines, data.InvoiceData.HeaderData.InvoiceTypeCode == "381", invoiceCurrency, ref invoice);
        MapLines(data.InvoiceLines, data.InvoiceData.HeaderData.InvoiceTypeCode == "381", invoiceCurrency, ref invoice);

        return new UblMappingOutcome() { Invoice = invoice, Warnings = warnings };
    }

    /// <summary>
    /// Fills the identification, dates, currencies, notes and references. A null header stops the
    /// mapping before anything from it is read.
    /// </summary>
    private void MapHeaderData(InvoiceHeaderData? invoiceData, string documentCurrencyCode, ref InvoiceType invoice)
    {
        if (invoiceData == null)
        {
            throw new UblDataMapperException("Invoice header data not found");
        }

        invoice.CustomizationID = new CustomizationIDType { Value = InvoiceCustomizationId };
        // The invoice number is cut to 30 characters and has its diacritics removed before being
        // used as the ID.
        invoice.ID = new IDType { Value = invoiceData.InvoiceNumber.LimitLength(30).RemoveDiacritics() };
        invoice.IssueDate = new IssueDateType { Value = invoiceData.InvoiceIssuedDate };
        // A due date is written only for documents other than "381", and only when the spreadsheet
        // supplied one.
        if (invoiceData.InvoiceTypeCode != "381")
        {
            if (invoiceData.InvoiceDueDate != null)
            {
                invoice.DueDate = new DueDateType { Value = invoiceData.InvoiceDueDate!.Value };

            }
        }
        if (invoiceData.InvoiceTypeCode == "381")
        {
            invoice.InvoiceTypeCode = new InvoiceTypeCodeType { Value = InvoiceTypeCode };
        }
        else
        {
            invoice.InvoiceTypeCode = new InvoiceTypeCodeType { Value = invoiceData.InvoiceTypeCode ?? InvoiceTypeCode };
        }
        invoice.DocumentCurrencyCode = new DocumentCurrencyCodeType { Value = documentCurrencyCode };
        // The tax currency stays RON even when the document currency is foreign. This matches the
        // second, RON-only tax total added in MapTaxTotalData.
        invoice.TaxCurrencyCode = new TaxCurrencyCodeType { Value = InvoiceCurrency };
        if (!String.IsNullOrWhiteSpace(invoiceData.InvoiceDetails))
        {
            // Long free text is split into several notes of at most 300 characters each. A
            // 650-character text after trimming gives three notes of 300, 300 and 50 characters.
            invoice.Note = invoiceData.InvoiceDetails.Trim().Chunk(300).Select(c => new NoteType { Value = string.Concat(c) }).ToArray();
        }
        if (!String.IsNullOrWhiteSpace(invoiceData.DespatchDocumentReference))
        {
            invoice.DespatchDocumentReference =
                [
                    new DocumentReferenceType
                    {
                        ID = new IDType { Value = invoiceData.DespatchDocumentReference.LimitLength(200).RemoveDiacritics() }
                    }
                ];
        }

        if (!String.IsNullOrWhiteSpace(invoiceData.BuyerReference))
        {
            // Buyer and order references are cut to 100 and 30 characters respectively, but unlike
            // the ID they keep their diacritics.
            BuyerReferenceType bRef = new BuyerReferenceType { Value = invoiceData.BuyerReference };
            if (bRef.Value.Length > 100)
            {
                bRef.Value = bRef.Value.Substring(0, 100);
            }
            invoice.BuyerReference = bRef;
        }

        if (!String.IsNullOrWhiteSpace(invoiceData.BuyerOrderReference))
        {
            IDType bOrdRef = new IDType { Value = invoiceData.BuyerOrderReference };
            if (bOrdRef.Value.Length > 30)
            {
                bOrdRef.Value = bOrdRef.Value.Substring(0, 30);
            }
            invoice.OrderReference = new OrderReferenceType { ID = bOrdRef };
        }
    }

    /// <summary>
    /// Builds the supplier party purely from the configured SupplierDetails. ANAF data plays no
    /// part here.
    /// </summary>
    private void MapSupplierData(SupplierDetails supplierDetails, ref InvoiceType invoice)
    {
        // Contact fields are set only when non-blank. An empty ContactType is still attached when
        // both the email and the person are blank.
        var contactRef = new ContactType();

        if (!String.IsNullOrWhiteSpace(supplierDetails.ContactEmail))
        {
            contactRef.ElectronicMail = new ElectronicMailType { Value = supplierDetails.ContactEmail };
        }
        if (!String.IsNullOrWhiteSpace(supplierDetails.ContactPerson))
        {
            contactRef.Name = new NameType1 { Value = supplierDetails.ContactPerson };
        }

        invoice.AccountingSupplierParty = new SupplierPartyType
        {
            Party = new PartyType
            {
                Contact = contactRef,
                PartyIdentification =
                [
                    new PartyIdentificationType
                    {
                        // A trade registry code is preferred. Without one, only the digits of the
                        // fiscal code are kept, so "RO 12345" yields "12345".
                        ID = new IDType { Value = !string.IsNullOrWhiteSpace(supplierDetails.TradeRegistryCode) ? supplierDetails.TradeRegistryCode : new string(supplierDetails.FiscalCode.Where(Char.IsDigit).ToArray()) }
                    }
                ],
                PartyName =
                [
                    new PartyNameType
                    {
                        Name = new NameType1 { Value = supplierDetails.OrganizationName }
                    }
                ],
                PostalAddress = new AddressType
                {
                    StreetName = new StreetNameType { Value = supplierDetails.AddressStreetName.LimitLength(150).RemoveDiacritics() },
                    CityName = new CityNameType { Value = supplierDetails.AddressCityName.LimitLength(50).RemoveDiacritics() },
                    CountrySubentity = (supplierDetails.CountryCode != CountryValue && String.IsNullOrWhiteSpace(supplierDetails.AddressCountrySubentity)) ? null : new CountrySubentityType
                    {
                        Value = supplierDetails.CountryCode == CountryValue ? (CountrySubentityPrefix + supplierDetails.AddressCountrySubentity) : supplierDetails.AddressCountrySubentity
                    },
                    Country = new CountryType
                    {
                        IdentificationCode = new IdentificationCodeType { Value = supplierDetails.CountryCode }
                    }
                },
                PartyTaxScheme =
                [
                    new PartyTaxSchemeType
                    {
                        // The tax scheme ID goes through ProcessCompanyId and so always starts
                        // with "RO". The legal entity ID below keeps digits only, so one fiscal
                        // code appears in two forms.
                        CompanyID = new CompanyIDType { Value = ProcessCompanyId(supplierDetails.FiscalCode) },
                        TaxScheme = new TaxSchemeType { ID = new IDType { Value = TaxScheme } }
                    }
                ],
                PartyLegalEntity =
                [
                    new PartyLegalEntityType
                    {
                        // The legal form joins the social capital and any other legal information
                        // with "##", for example "Capital 200 RON##other information".
                        CompanyID = new CompanyIDType { Value = new String(supplierDetails.FiscalCode.Where(Char.IsDigit).ToArray()) },
                        RegistrationName = new RegistrationNameType { Value = supplierDetails.OrganizationName.LimitLength(200).RemoveDiacritics() },
                        CompanyLegalForm = new CompanyLegalFormType { Value = !string.IsNullOrWhiteSpace(supplierDetails.OtherLegalInformation) ? supplierDetails.SocialCapital + "##" + supplierDetails.OtherLegalInformation : supplierDetails.SocialCapital }
                    }
                ]
            }
        };
    }

    /// <summary>
    /// Builds the buyer party by merging spreadsheet values with ANAF data. It resolves the street,
    /// the country, the county and the city in that order, because each later step depends on the
    /// earlier choices. The flag hasFilledInCountyFromAnafData records when the county, and so the
    /// city, came from ANAF. Once set, it relaxes the final Bucharest city check.
    /// </summary>
    private void MapBuyerData(InvoiceClientData dataInvoiceClientData, AnafCuiDetailsOutcome? anafData, ref InvoiceType invoice)
    {
        // The spreadsheet street wins. The ANAF address is used only when the spreadsheet street
        // is blank, and with neither available the mapping fails.
        var street = dataInvoiceClientData.ClientAddressStreet;
        if (String.IsNullOrWhiteSpace(street))
        {
            street = anafData?.Address;
        }
        if (String.IsNullOrWhiteSpace(street))
        {
            throw new Exception("Street address not provided in input data and not found in the data provided by ANAF for invoice " + invoice.ID.Value);
        }
        // Text beyond 150 characters moves to the additional street name, and anything past 300 is
        // dropped. A 400-character street gives 150 + 150. The postal address below then shortens
        // the second part to 100.
        string? additionalStreetName = null;
        if (street.Length > 150)
        {
            additionalStreetName = street.Substring(150);
            street = street.Substring(0, 150);
            if (additionalStreetName.Length > 150)
            {
                additionalStreetName = additionalStreetName.Substring(0, 150);
            }
        }
        // A blank country code defaults to Romania. Values are trimmed and upper-cased so that
        // they can be compared against the constants.
        string buyerCountryCode = dataInvoiceClientData.ClientAddressCountryCode?.Trim()?.ToUpperInvariant();
        if (String.IsNullOrWhiteSpace(buyerCountryCode))
        {
            buyerCountryCode = CountryValue;
        }
        string buyerCountrySubentity = dataInvoiceClientData.ClientAddressCountyCode?.Trim()?.ToUpperInvariant();
        if (String.IsNullOrWhiteSpace(buyerCountrySubentity))
        {
            buyerCountrySubentity = anafData?.CountyCarPlateCode?.Trim()?.ToUpperInvariant();
        }
        bool hasFilledInCountyFromAnafData = false;
        // For Romanian buyers, a county not found among the car plate codes in
        // TalmeZo.RomanianCountyOption.Options is replaced with ANAF's. The flag then marks that
        // ANAF data now drives the city as well.
        if (buyerCountryCode == CountryValue && TalmeZo.RomanianCountyOption.Options.All(x => x.CarPlateCode != buyerCountrySubentity))
        {
            if (anafData == null)
            {
                throw new Exception("Buyer county code not identified for invoice " + invoice.ID.Value + " when the country code is for Romania and no ANAF data to fall back on");
            }
            hasFilledInCountyFromAnafData = true;
            buyerCountrySubentity = anafData?.CountyCarPlateCode?.Trim()?.ToUpperInvariant();
        }
        if (buyerCountryCode == CountryValue && String.IsNullOrWhiteSpace(buyerCountrySubentity))
        {
            throw new Exception("Buyer county code not identified for invoice " + invoice.ID.Value + " when the country code is for Romania");
        }
        // When the county came from ANAF, the ANAF city name is taken first. Otherwise the
        // spreadsheet city is tried before ANAF's, and an empty string is the last resort.
        var city = !hasFilledInCountyFromAnafData ? dataInvoiceClientData.ClientAddressCity?.Trim() : anafData?.CityName?.Trim();
        if (String.IsNullOrWhiteSpace(city))
        {
            city = anafData?.CityName?.Trim();
        }
        if (String.IsNullOrWhiteSpace(city))
        {
            city = "";
        }
        // Without an ANAF county, a Bucharest city must already look like "SECTORn" with n from 1
        // to 6 and exactly 7 characters. "Sector3" passes and is upper-cased below, while "SECTOR
        // 3" is 8 characters long and fails.
        if (String.IsNullOrWhiteSpace(anafData?.CountyCarPlateCode))
        {
            if (buyerCountryCode == CountryValue && buyerCountrySubentity == BucurestiCodAuto && (!city.StartsWith(BucurestiCityNamePrefix, StringComparison.OrdinalIgnoreCase) || !new[] { '1', '2', '3', '4', '5', '6' }.Contains(city[city.Length - 1]) || city.Length != 7))
            {
                throw new Exception("City name is not retrieved from ANAF and the provided value is not valid when the county code is 'B' for invoice " + invoice.ID.Value);
            }
        }
        else if (!hasFilledInCountyFromAnafData || buyerCountrySubentity == BucurestiCodAuto)
        {
            // ANAF has returned a valid county car plate code, now try to get a valid city name
            city = GetCityName(dataInvoiceClientData, anafData);
        }
        // Bucharest city names are upper-cased so that "Sector2" matches the allowed list that
        // follows.
        if (buyerCountrySubentity == BucurestiCodAuto && buyerCountryCode == CountryValue)
        {
            city = city.ToUpperInvariant();
        }
        var allowedBucharestCities = new List<string> { "SECTOR1", "SECTOR2", "SECTOR3", "SECTOR4", "SECTOR5", "SECTOR6" };
        // A Bucharest city that is still invalid, where the county did not yet come from ANAF, is
        // replaced from ANAF. Both the county and the city are switched. For a "B" county, ANAF
        // CityCode "4" gives "SECTOR4".
        if (buyerCountrySubentity == BucurestiCodAuto && buyerCountryCode == CountryValue && !allowedBucharestCities.Contains(city) && !hasFilledInCountyFromAnafData && anafData != null)
        {
            hasFilledInCountyFromAnafData = true;
            buyerCountrySubentity = ((anafData.CountyCarPlateCode ?? "").Trim().ToUpperInvariant());
            city = buyerCountrySubentity == BucurestiCodAuto ? BucurestiCityNamePrefix + anafData.CityCode : ((anafData.CityName ?? "").Trim().ToUpperInvariant());
        }
        if (buyerCountryCode == CountryValue && String.IsNullOrWhiteSpace(buyerCountrySubentity))
        {
            throw new Exception("Country subentity is not retrieved from ANAF and not provided in input data for invoice " + invoice.ID.Value);
        }
        if (String.IsNullOrWhiteSpace(city))
        {
            // A city still blank at this point is written as the literal "lipsă" rather than left
            // empty.
            city = "lipsă";
        }
        // Only buyers whose county was not filled from ANAF reach this hard check. ANAF-derived
        // Bucharest cities are accepted as they stand.
        if (buyerCountrySubentity == BucurestiCodAuto && buyerCountryCode == CountryValue && !allowedBucharestCities.Contains(city) && !hasFilledInCountyFromAnafData)
        {
            throw new Exception("Buyer city name is not valid for Bucharest, Romania (should be one of SECTOR1, SECTOR2, ..., SECTOR6) for invoice " + invoice.ID.Value);
        }
        // the external type is for clients that don't have a valid Romanian code and are located outside the country
        var buyerFiscalCode = anafData != null
            ? (String.IsNullOrWhiteSpace(anafData.RegComNo) ? anafData.Cui.ToString() : anafData.RegComNo)
            : "0000000000000";
        // Without ANAF data the identification and company IDs both fall back to thirteen zeros.
        // External buyers overwrite them just below.
        var buyerCompanyId = anafData != null ? anafData.Cui.ToString() : "0000000000000";
        var buyerIsVatPayer = anafData?.IsVatPayer ?? false;
        if (dataInvoiceClientData.IsExternal)
        {
            // External clients carry their foreign code after the "ext_" prefix. They count as VAT
            // payers only when the code is "RO" followed by digits alone. "ext_RO123" gives
            // "RO123" and a VAT payer, while "ext_DE123" does not.
            buyerFiscalCode = dataInvoiceClientData.OriginalCui.Substring("ext_".Length);
            buyerCompanyId = buyerFiscalCode;
            buyerIsVatPayer = buyerFiscalCode.StartsWith(CountryValue) && buyerFiscalCode.Length > 2 && buyerFiscalCode.Substring(2).All(Char.IsDigit);
        }
        invoice.AccountingCustomerParty = new CustomerPartyType
        {
            Party = new PartyType
            {
                PartyIdentification = [
                    new PartyIdentificationType
                    {
                        ID = new IDType { Value = buyerFiscalCode }
                    }
                    ],
                PartyName = [
                    new PartyNameType
                    {
                        // The ANAF company name takes priority over the spreadsheet client name,
                        // both here and in the registration name.
                        Name = new NameType1 { Value = anafData?.CompanyName ?? dataInvoiceClientData.ClientName }
                    }
                ],
                PostalAddress = new AddressType
                {
                    StreetName = new StreetNameType { Value = street.LimitLength(150).RemoveDiacritics() },
                    AdditionalStreetName = additionalStreetName == null ? null : new AdditionalStreetNameType { Value = additionalStreetName.LimitLength(100).RemoveDiacritics() },
                    CityName = new CityNameType { Value = city.LimitLength(50).RemoveDiacritics() },
                    CountrySubentity = String.IsNullOrWhiteSpace(buyerCountrySubentity) ? null : new CountrySubentityType
                    {
                        Value = buyerCountryCode == CountryValue ? (CountrySubentityPrefix + buyerCountrySubentity) : buyerCountrySubentity
                    },
                    Country = new CountryType
                    {
                        IdentificationCode = new IdentificationCodeType { Value = buyerCountryCode }
                    }
                },
                PartyTaxScheme = buyerIsVatPayer ? [
                    new PartyTaxSchemeType
                    {
                        // Only VAT-paying buyers get a tax scheme entry, and others get an empty
                        // array. The ANAF Cui is preferred over the fiscal code and is given the
                        // "RO" prefix if it lacks one.
                        CompanyID = new CompanyIDType { Value = ProcessCompanyId(anafData?.Cui.ToString() ?? buyerFiscalCode) },
                        TaxScheme = new TaxSchemeType { ID = new IDType{Value = TaxScheme} }
                    }
                ] : [],
                PartyLegalEntity =
                [
                    new PartyLegalEntityType
                    {
                        CompanyID = new CompanyIDType { Value = buyerCompanyId },
                        RegistrationName = new RegistrationNameType { Value = (anafData?.CompanyName ?? dataInvoiceClientData.ClientName).LimitLength(200).RemoveDiacritics() }
                    }
                ]
            }
        };
    }
    
    /// <summary>
    /// Payment terms are added only when there is no due date and the footer total is positive. A
    /// "381" document gets a fixed note with no warning. Any other document gets the default note,
    /// and a warning records that the default was used.
    /// </summary>
    private void MapPaymentTerms(InvoiceData invoiceData, ref InvoiceType invoice, ref List<string> warnings)
    {
        if (!invoiceData.HeaderData.InvoiceDueDate.HasValue && invoiceData.FooterData.TotalValue > 0)
        {

            if (invoiceData.HeaderData.InvoiceTypeCode == "381")
            {
                invoice.PaymentTerms =
                [
                    new PaymentTermsType
                    {
                        Note = [new NoteType{Value = "Factura stornare"}]
                    }
                ];
            }
            else
            {
                invoice.PaymentTerms =
                [
                    new PaymentTermsType
                    {
                        Note = [new NoteType{Value = PaymentTermsNoteValue}]
                    }
                ];
                warnings.Add($"Default [PaymentTermsType - NoteType] - {PaymentTermsNoteValue}");
            }
        }
    }

    /// <summary>
    /// Groups the lines by VAT rate and writes one subtotal per rate. For example, 19% lines of 100
    /// and 50 plus a 0% line of 30 give subtotals with taxable amounts 150 and 30. Subtotals use
    /// the document currency. A second total in RON, built from the lines' local VAT values, is
    /// added only for foreign-currency documents.
    /// </summary>
    private void MapTaxTotalData(List<InvoiceLineData> linesData, bool isCreditNote, string documentCurrencyCode, ref InvoiceType invoice, ref List<string> warnings)
    {
        var groupedTaxCategories = linesData
            .GroupBy(c => c.VatPercent)
            .Select(s => new KeyValuePair<decimal, List<InvoiceLineData>>(s.Key, s.ToList()))
            .ToList();
        List<TaxSubtotalType> taxSubtotalData = new List<TaxSubtotalType>();
        decimal totalTaxAmount = 0;
        foreach (var taxCategory in groupedTaxCategories)
        {
            // A fresh tax category object is built for each group. Setting the exemption reason
            // below therefore touches only this subtotal.
            TaxCategoryType taxCategoryType = MapTaxCategoryType(taxCategory.Key);
            decimal taxableAmount = documentCurrencyCode != InvoiceCurrency
                ? taxCategory.Value.Sum(s => s.OriginalTotalWithoutVatValue)
                : taxCategory.Value.Sum(s => s.RonTotalWithoutVatValue);
            decimal totalVatAmount = documentCurrencyCode != InvoiceCurrency
                ? taxCategory.Value.Sum(s => s.OriginalVatValue)
                : taxCategory.Value.Sum(s => s.VatValueLocalCurrency);
            // This running sum always uses the RON VAT values, whatever the document currency. It
            // feeds only the extra RON total.
            totalTaxAmount += taxCategory.Value.Sum(s => s.VatValueLocalCurrency);

            if (isCreditNote)
            {
                taxableAmount *= -1;
                totalVatAmount *= -1;
            }

            var taxSubtotal = new TaxSubtotalType
            {
                TaxableAmount = new TaxableAmountType { Value = taxableAmount, currencyID = documentCurrencyCode },
                TaxAmount = new TaxAmountType { Value = totalVatAmount, currencyID = documentCurrencyCode },
                TaxCategory = taxCategoryType
            };

            // Exempt categories ("E") get a fixed exemption reason, and a warning notes that the
            // default was applied.
            if (taxSubtotal.TaxCategory.ID.Value.Equals("E", StringComparison.OrdinalIgnoreCase))
            {
                taxSubtotal.TaxCategory.TaxExemptionReason = [new TaxExemptionReasonType { Value = TaxCategoryExemptReason }];
                warnings.Add($"Default [TaxExemptionReasonType] - {TaxCategoryExemptReason}");
            }

            taxSubtotalData.Add(taxSubtotal);
        }
        var taxDataRonForeignCurrency = new List<TaxTotalType>
        {
            new TaxTotalType
            {
                // The document-currency total is the sum of the already sign-adjusted subtotals,
                // so it needs no separate negation.
                TaxAmount = new TaxAmountType
                {
                    Value = taxSubtotalData.Sum(ts => ts.TaxAmount.Value),
                    currencyID = documentCurrencyCode
                },
                TaxSubtotal = taxSubtotalData.ToArray()
            }
        };

        // The RON total is negated here, after the loop, because it was summed from unsigned line
        // values.
        if (isCreditNote)
        {
            totalTaxAmount *= -1;
        }
        if (documentCurrencyCode != InvoiceCurrency)
        {
            taxDataRonForeignCurrency.Add(new TaxTotalType
            {
                TaxAmount = new TaxAmountType
                {
                    Value = totalTaxAmount,
                    currencyID = InvoiceCurrency
                },
                TaxSubtotal = Array.Empty<TaxSubtotalType>()
            });
        }
        invoice.TaxTotal = taxDataRonForeignCurrency.ToArray();
    }

    /// <summary>
    /// Validates the footer and the lines, then writes the four monetary totals. A RON document
    /// takes its tax-exclusive, tax-inclusive and payable amounts from the footer, while a
    /// foreign-currency document recomputes all of them from the lines' original-currency values.
    /// </summary>
    private void MapLegalMonetaryTotal(InvoiceFooterData invoiceFooterData, List<InvoiceLineData> linesData, bool isCreditNote, string documentCurrencyCode, ref InvoiceType invoice)
    {
        

        if (invoiceFooterData == null)
        {
            throw new UblDataMapperException("Datele despre totalurile facturii nu au fost gasite.");
        }
        if (linesData.Count == 0)
        {
            throw new UblDataMapperException("Liniile facturii nu au fost gasite.");
        }

        if (documentCurrencyCode == InvoiceCurrency)
        {
            // In RON, only the line extension amount is summed from the lines. The other three
            // come straight from the footer, and the payable amount equals the footer total.
            var lineExtensionAmount = linesData.Sum(s => s.RonTotalWithoutVatValue);
            var taxExclusiveAmount = invoiceFooterData.TotalWithoutVatValue;
            var taxInclusiveAmount = invoiceFooterData.TotalValue;
            var payableAmount = invoiceFooterData.TotalValue;

            if (isCreditNote)
            {
                lineExtensionAmount *= -1;
                taxExclusiveAmount *= -1;
                taxInclusiveAmount *= -1;
                payableAmount *= -1;
            }

            invoice.LegalMonetaryTotal = new MonetaryTotalType
            {
                LineExtensionAmount = new LineExtensionAmountType { Value = lineExtensionAmount, currencyID = InvoiceCurrency },
                TaxExclusiveAmount = new TaxExclusiveAmountType { Value = taxExclusiveAmount, currencyID = InvoiceCurrency },
                TaxInclusiveAmount = new TaxInclusiveAmountType { Value = taxInclusiveAmount, currencyID = InvoiceCurrency },
                PayableAmount = new PayableAmountType { Value = payableAmount, currencyID = InvoiceCurrency }
            };
        }
        else
        {
            var lineExtensionAmount = linesData.Sum(s => s.OriginalTotalWithoutVatValue);
            var taxExclusiveAmount = linesData.Sum(s => s.OriginalTotalWithoutVatValue);
            // Foreign totals are net plus VAT per line. Lines of 100 + 19 and 50 + 9.5 give a
            // tax-inclusive and payable amount of 178.5.
            var taxInclusiveAmount = linesData.Sum(s => s.OriginalTotalWithoutVatValue + s.OriginalVatValue);
            var payableAmount = linesData.Sum(s => s.OriginalTotalWithoutVatValue + s.OriginalVatValue);

            if (isCreditNote)
            {
                lineExtensionAmount *= -1;
                taxExclusiveAmount *= -1;
                taxInclusiveAmount *= -1;
                payableAmount *= -1;
            }

            invoice.LegalMonetaryTotal = new MonetaryTotalType
            {
                LineExtensionAmount = new LineExtensionAmountType { Value = lineExtensionAmount, currencyID = documentCurrencyCode },
                TaxExclusiveAmount = new TaxExclusiveAmountType { Value = taxExclusiveAmount, currencyID = documentCurrencyCode },
                TaxInclusiveAmount = new TaxInclusiveAmountType { Value = taxInclusiveAmount, currencyID = documentCurrencyCode },
                PayableAmount = new PayableAmountType { Value = payableAmount, currencyID = documentCurrencyCode }
            };
        }
    }

    /// <summary>
    /// Turns each spreadsheet line into a UBL invoice line. The line's amounts are in RON unless
    /// the document currency is foreign. An empty list leaves invoice.InvoiceLine untouched.
    /// </summary>
    private void MapLines(List<InvoiceLineData> data, bool isCreditNote, string documentCurrencyCode, ref InvoiceType invoice)
    {
        if (data.Count == 0)
        {
            return;
        }

        List<InvoiceLineType> invoiceLines = new List<InvoiceLineType>();
        foreach (var invoiceLine in data)
        {
            string lineCurrency = InvoiceCurrency;
            decimal lineTotal = invoiceLine.RonTotalWithoutVatValue;
            // A negative original price makes the price positive and the quantity negative, so the
            // line's sign is carried by the quantity. In the foreign path, a price of -10 with
            // quantity 2 becomes price 10 and quantity -2.
            decimal pricePerUnit = (invoiceLine.OriginalPricePerUnit < 0) ? -1 * invoiceLine.RonPricePerUnit : invoiceLine.RonPricePerUnit;
            if (documentCurrencyCode != lineCurrency)
            {
                lineCurrency = documentCurrencyCode;
                lineTotal = invoiceLine.OriginalTotalWithoutVatValue;
                pricePerUnit = (invoiceLine.OriginalPricePerUnit < 0) ? -1 * invoiceLine.OriginalPricePerUnit : invoiceLine.OriginalPricePerUnit;
            }
            decimal quantity = (invoiceLine.OriginalPricePerUnit < 0) ? -1 * invoiceLine.Quantity : invoiceLine.Quantity;

            // Credit notes flip the quantity and the line total but not the unit price. The
            // quantity -2 from the example above therefore becomes 2.
            if (isCreditNote)
            {
                lineTotal *= -1;
                quantity *= -1;
            }

            var lineData = new InvoiceLineType
            {
                ID = new IDType { Value = invoiceLine.LineNumber.ToString() },
                InvoicedQuantity = new InvoicedQuantityType { Value = quantity, unitCode = GetLineQuantityUnitCode(invoiceLine.MeasurementUnit) },
                LineExtensionAmount = new LineExtensionAmountType { Value = lineTotal, currencyID = lineCurrency },
                Item = new ItemType
                {
                    ClassifiedTaxCategory = [MapTaxCategoryType(invoiceLine.VatPercent)]
                },
                Price = new PriceType
                {
                    PriceAmount = new PriceAmountType { Value = pricePerUnit, currencyID = lineCurrency }
                }
            };
            
            if (!String.IsNullOrWhiteSpace(invoiceLine.ProductCode))
            {
                lineData.Item.SellersItemIdentification = new ItemIdentificationType
                {
                    ID = new IDType { Value = invoiceLine.ProductCode }
                };
            }
            if (!String.IsNullOrWhiteSpace(invoiceLine.ProductStandardCode))
            {
                // The standard code is written with the fixed scheme ID "0160", and the CPV code
                // below with list ID "STI".
                lineData.Item.StandardItemIdentification = new ItemIdentificationType
                {
                    ID = new IDType { schemeID = "0160", Value = invoiceLine.ProductStandardCode }
                };
            }
            if (!String.IsNullOrWhiteSpace(invoiceLine.LineCpvCode))
            {
                var newCpvClassification = new CommodityClassificationType{ ItemClassificationCode = new ItemClassificationCodeType { Value = invoiceLine.LineCpvCode, listID = "STI" } };
                // A new CPV classification is appended to any existing classifications rather than
                // replacing them.
                if (lineData.Item.CommodityClassification == null || lineData.Item.CommodityClassification.Length == 0)
                {
                    lineData.Item.CommodityClassification = [newCpvClassification];
                }
                else
                {
                    lineData.Item.CommodityClassification = [.. lineData.Item.CommodityClassification, newCpvClassification];
                }
            }

            var lineNameAsString = invoiceLine.ProductName;
            string? lineNameDescription = null;
            // Names longer than 100 characters overflow into the description, which is capped at
            // 200 characters. A 350-character name gives 100 + 200 characters, and the last 50 are
            // dropped.
            if (lineNameAsString.Length > 100)
            {
                lineNameDescription = lineNameAsString.Substring(100);
                lineNameAsString = lineNameAsString.Substring(0, 100);
                if (lineNameDescription.Length > 200)
                {
                    lineNameDescription = lineNameDescription.Substring(0, 200);
                }
            }
            lineData.Item.Name = new NameType1 { Value = lineNameAsString };
            if (lineNameDescription != null)
            {
                lineData.Item.Description = [new DescriptionType { Value = lineNameDescription }];
            }

            if (!String.IsNullOrWhiteSpace(invoiceLine.LineDetails))
            {
                // Line details are trimmed and then cut to a single 300-character note, unlike the
                // header text, which is split into several notes.
                var lineDetails = invoiceLine.LineDetails.Trim();
                if(lineDetails.Length > 300)
                {
                    lineDetails = lineDetails.Substring(0, 300);
                }
                lineData.Note = [new NoteType { Value = lineDetails }];
            }

            invoiceLines.Add(lineData);
        }

        invoice.InvoiceLine = invoiceLines.ToArray();
    }

    /// <summary>
    /// Chooses a city for a buyer whose ANAF data has a county. Bucharest buyers get "SECTOR" plus
    /// the ANAF CityCode. If that code is blank, the sector is searched for in the ANAF address.
    /// Other buyers get the spreadsheet city, falling back to the ANAF city name.
    /// </summary>
    private string GetCityName(InvoiceClientData dataInvoiceClientData, AnafCuiDetailsOutcome anafData)
    {
        if (anafData.CountyCode == BucurestiCodJudet || anafData.CountyCarPlateCode == BucurestiCodAuto)
        {
            if (String.IsNullOrWhiteSpace(anafData.CityCode))
            {
                // Spaces are removed so that "Sector 3" becomes "SECTOR3" and matches the pattern.
                // "Str. X, Sector 3" yields "SECTOR3".
                var upperAddress = (anafData.Address ?? "").ToUpperInvariant().Replace(" ", "");
                var foundSectorHeadless = new Regex("SECTOR([1-6])", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.CultureInvariant).Match(upperAddress);
                if (foundSectorHeadless.Success)
                {
                    return BucurestiCityNamePrefix + foundSectorHeadless.Groups[1].Value;
                }
                // "SECTORUL 2" fails the first pattern because a "U" follows "SECTOR", so this
                // second pattern catches it and gives "SECTOR2".
                var foundSectorHeaded = new Regex("SECTORUL([1-6])", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.CultureInvariant).Match(upperAddress);
                if (foundSectorHeaded.Success)
                {
                    return BucurestiCityNamePrefix + foundSectorHeaded.Groups[1].Value;
                }
                // The spreadsheet city is a fallback only when the spreadsheet also gave a county.
                // With neither a sector nor such a fallback, the mapping stops.
                if (!String.IsNullOrWhiteSpace(dataInvoiceClientData?.ClientAddressCountyCode))
                {
                    if (!String.IsNullOrWhiteSpace(dataInvoiceClientData?.ClientAddressCity))
                    {
                        return dataInvoiceClientData.ClientAddressCity;
                    }
                }
                throw new UblDataMapperException($"City code not found when county code RO-{BucurestiCodAuto} for client " + anafData.CompanyName + " from ANAF; fill address manually");
            }
            return BucurestiCityNamePrefix + anafData.CityCode;
        }
        if (!String.IsNullOrWhiteSpace(dataInvoiceClientData?.ClientAddressCity))
        {
            return dataInvoiceClientData.ClientAddressCity;
        }
        return anafData.CityName;
    }

    /// <summary>
    /// Adds the "RO" prefix to codes that lack it, ignoring case and surrounding spaces. " 12345"
    /// becomes "RO12345", while "ro12345" is returned unchanged and untrimmed. Blank input throws.
    /// </summary>
    private string ProcessCompanyId(string cui)
    {
        if (string.IsNullOrWhiteSpace(cui)) {
            throw new UblDataMapperException("Missing company fiscal identifier");
        }
        if (!cui.ToLower().Trim().StartsWith("ro", StringComparison.CurrentCultureIgnoreCase))
        {
            return CountryValue + cui.Trim();
        }
        return cui;
    }
    /// <summary>
    /// Creates a new category each time it is called, so callers can change one instance without
    /// affecting any other line or subtotal.
    /// </summary>
    private TaxCategoryType MapTaxCategoryType(decimal vatValue)
    {
        return new TaxCategoryType
        {
            ID = new IDType { Value = GetLineClassifiedTaxCategory(vatValue) },
            Percent = new PercentType1 { Value = vatValue },
            TaxScheme = new TaxSchemeType { ID = new IDType { Value = TaxScheme } }
        };
    }

    /// <summary>
    /// Every positive rate maps to the entry stored under -1. A zero or negative rate must match a
    /// key exactly, otherwise the mapping fails.
    /// </summary>
    private string GetLineClassifiedTaxCategory(decimal vatValue)
    {
        if (vatValue > 0)
        {
            return InvoiceCodes.LineClassifiedTaxCategory[-1];
        }
        return InvoiceCodes.LineClassifiedTaxCategory.GetValueOrDefault(vatValue) ?? throw new UblDataMapperException("Classified tax category not found");
    }

    /// <summary>
    /// A blank unit or "-" uses the "default" entry. Other units are looked up in lowercase, and
    /// unknown ones fall back to "EA".
    /// </summary>
    private string GetLineQuantityUnitCode(string measurementUnit)
    {
        if (String.IsNullOrWhiteSpace(measurementUnit) || measurementUnit == "-")
        {
            return InvoiceCodes.LineQuantityValues["default"];
        }
        return InvoiceCodes.LineQuantityValues.GetValueOrDefault(measurementUnit.ToLower(), "EA");
    }
}
