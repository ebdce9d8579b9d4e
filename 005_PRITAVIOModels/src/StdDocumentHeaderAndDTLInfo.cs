/*
 * Carries one flat record that combines stock item fields inherited from StdStockMasterInfo with
 * document header fields (warehouse, customer, dates, Total* sums), detail line fields
 * (quantities, prices, discounts, tax, line amounts, source document links) and audit fields. The
 * class holds data only. No member computes, validates or links any other. Header totals are not
 * derived from line values, and each Local-prefixed amount is stored apart from its unprefixed
 * twin. Callers fill and read the properties directly.
 */
namespace PritaVio.Models;
/// <summary>
/// Inheriting StdStockMasterInfo puts StockMasterID, StockCode, UOMID and the other stock fields on
/// the same object, so one instance describes a line together with its stock item.
/// </summary>
public class StdDocumentHeaderAndDTLInfo : StdStockMasterInfo
{
    public int WarehouseID { get; set; }
    public string? WarehouseCode { get; set; }
    public int? WarehouseReferenceID { get; set; }
    public string? WarehouseReferenceCode { get; set; }
    public int? SalesInvoiceID { get; set; }
    public int? APInvoiceID { get; set; }
    public string? DocumentNo { get; set; }
    /// <summary>
    /// DocumentDate is a non-nullable DateTime, so an instance that was never assigned holds
    /// DateTime.MinValue rather than null; InvoiceDate is nullable and can show absence.
    /// </summary>
    public DateTime DocumentDate { get; set; }
    public int? TermsID { get; set; }
    public DateTime? InvoiceDate { get; set; }
    public string? Remarks { get; set; }
    public int CustomerID { get; set; }
    public string? CustomerName { get; set; }
    public decimal? TotalQty { get; set; }
    public decimal? TotalQtyIssued { get; set; }
    public decimal? TotalQtyBalanceIssue { get; set; }
    public decimal? TotalTaxAmt { get; set; }
    public decimal? TotalLocalTaxAmt { get; set; }
    public decimal? TotalLineDiscountAmt { get; set; }
    public decimal? TotalLocalLineDiscountAmt { get; set; }
    public decimal? DocumentDiscount { get; set; }
    public decimal? LocalDocumentDiscount { get; set; }
    public decimal? TotalDiscountAmt { get; set; }
    public decimal? TotalLocalDiscountAmt { get; set; }
    public decimal? TotalAmt { get; set; }
    public decimal? TotalLocalAmt { get; set; }
    public decimal? TotalAmtExcludeTax { get; set; }
    public decimal? TotalLocalAmtExcludeTax { get; set; }
    public string? TransactionDescription { get; set; }
    public string? AccountCode { get; set; }
    public string? POSTableMasterCode { get; set; }
    /// <summary>
    /// ID, DocID and ToStockWarehouseDTID are plain ints that default to 0, so an unset key reads
    /// as 0 and cannot be told apart from a stored 0.
    /// </summary>
    public int ID { get; set; }
    public int DocID { get; set; }
    public int ToStockWarehouseDTID { get; set; }
    public int? ReferenceKeyID { get; set; }
    public int? PurchaseOrderDTLID { get; set; }
    public int? SalesOrderDTLID { get; set; }
    public byte? LineItemType { get; set; }
    public byte? LineType { get; set; }
    public byte? LineStatus { get; set; }
    public string? LineSystemDescription { get; set; }
    public bool IsFOC { get; set; }
    public byte? PriceType { get; set; }
    public decimal? OriginalPrice { get; set; }
    public decimal? UnitPrice { get; set; }
    /// <summary>
    /// UOMCode is declared non-nullable but has no initializer, so a new instance holds null here
    /// until it is assigned, unlike the nullable UOMRate next to it.
    /// </summary>
    public string UOMCode { get; set; }
    public decimal? UOMRate { get; set; }
    public decimal? Cost { get; set; }
    public decimal? LocalCost { get; set; }
    public decimal? Qty { get; set; }
    public decimal? LineQty { get; set; }
    public decimal? QtyIssued { get; set; }
    public decimal? QtyBalanceIssue { get; set; }
    public decimal? QtyToIssue { get; set; }
    public decimal? DiscountRate { get; set; }
    public decimal? DiscountRate2 { get; set; }
    public decimal? DiscountRate3 { get; set; }
    public int? TaxID { get; set; }
    public decimal? TaxRate { get; set; }
    public decimal? LineTaxAmt { get; set; }
    public decimal? LineTaxAmtAdjustment { get; set; }
    public decimal? ItemDiscountAmt { get; set; }
    public decimal? LocalItemDiscountAmt { get; set; }
    public decimal? LineDiscountAmt { get; set; }
    public decimal? LocalLineDiscountAmt { get; set; }
    public decimal? LineAmt { get; set; }
    public decimal? LocalLineAmt { get; set; }
    public decimal? LineAmtExcludeTax { get; set; }
    public decimal? LocalLineAmtExcludeTax { get; set; }
    public decimal? LineRoundAdjAmt { get; set; }
    public decimal? LocalLineRoundAdjAmt { get; set; }
    public decimal? LineTaxAdjAmt { get; set; }
    public decimal? LocalLineTaxAdjAmt { get; set; }
    public decimal? LineCost { get; set; }
    /// <summary>
    /// FromDocType, FromDocID and FromDocDTLID are separate nullable values, and nothing here
    /// requires them to be set together.
    /// </summary>
    public byte? FromDocType { get; set; }
    public int? FromDocID { get; set; }
    public int? FromDocDTLID { get; set; }
    public decimal? QtyReceived { get; set; }
    public decimal? LineQtyReceived { get; set; }
    public decimal? QtyVariance { get; set; }
    public decimal? LineQtyVariance { get; set; }
    public decimal? LineAmtReceived { get; set; }
    public decimal? LocalLineAmtReceived { get; set; }
    public DateTime CreationDate { get; set; }
    public int CreatedByUserID { get; set; }
    public DateTime LastUpdateDate { get; set; }
    public int LastUpdatedByUserID { get; set; }
    public bool IsDeleted { get; set; }
    public DateTime? DeletedDate { get; set; }
    public int? DeletedUserID { get; set; }
    /// <summary>
    /// HasRecordError is a public field initialized to false, not an auto-property, so code that
    /// enumerates only properties through reflection does not see it.
    /// </summary>
    public bool HasRecordError = false;
    public string? LineDescription { get; set; }
    public short TransactionType { get; set; }
    public decimal? QtyReturn { get; set; }
    public decimal? LineQtyReturn { get; set; }
    public string? CreatedByName { get; set; }
    public string? LastUpdatedByName { get; set; }
    public string? DeletedByName { get; set; }
    public string? TerminalCode { get; set; }
}
