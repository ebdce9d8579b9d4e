/*
 * Lists the kinds of lookup list, covering stock classification, point-of-sale groupings,
 * locations, people, partner groups, notes and checklists. Values 0–44 run without gaps but are
 * not grouped by topic.
 */
namespace PritaVio.Common
{
    public enum SubMasterType
    {
        StockGroup = 0,
        StockCategory = 1,
        StockCategory2 = 2,
        StockCategory3 = 3,
        StockCategory4 = 4,
        StockCategory5 = 5,
        StockSeason = 6,
        StockBrand = 7,
        StockModel = 8,
        POSModifierGroup = 9,
        POSModifierToppingGroup = 10,
        Country = 11,
        Race = 12,
        Religion = 13,
        Nationality = 14,
        JobTitle = 15,
        JobPosition = 16,
        StockBinInfo = 17,
        Area = 18,
        City = 19,
        State = 20,
        EmployeeDepartment = 21,
        EmployeeCategory = 22,
        POSTableMasterType = 23,
        CustomerGroup = 24,
        CustomerCategory = 25,
        SupplierGroup = 26,
        SupplierCategory = 27,
        POSItemNote = 28,
        POSDocumentNote = 29,
        WarehouseGroup = 30,
        WarehouseCategory = 31,
        DomesticDestination = 32,
        InternationalDestination = 33,
        AlternateCodeType = 34,
        PartnerAccountType = 35,
        POSMenuProfile = 36,
        MemberCategory = 37,
        /// <summary>
        /// StockCategory6 to 10 take values 38–42, which are separate from StockCategory to
        /// StockCategory5 (1–5).
        /// </summary>
        StockCategory6 = 38,
        StockCategory7 = 39,
        StockCategory8 = 40,
        StockCategory9 = 41,
        StockCategory10 = 42,
        ServiceAndWarrantyCheckList = 43,
        FavoritesStock = 44,
        /// <summary>
        /// StockCode stands far outside the 0–44 run.
        /// </summary>
        StockCode = 999999
    }
}
