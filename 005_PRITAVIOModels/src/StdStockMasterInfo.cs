/*
 * Holds stock item fields that StdDocumentHeaderAndDTLInfo inherits, so every document line object
 * also carries them.
 */
namespace PritaVio.Models;

public class StdStockMasterInfo
{
    public int StockMasterID { get; set; }
    public int StockWarehouseDTID { get; set; }
    /// <summary>
    /// The string properties here are non-nullable but have no initializers, so a new instance
    /// holds null in each until it is set.
    /// </summary>
    public string StockCode { get; set; }
    public string Colour { get; set; }
    public string Size { get; set; }
    public string StockDescription { get; set; }
    public string StockDescription2 { get; set; }
    public string StockDescription3 { get; set; }
    public string ShortCode { get; set; }
    public int StockMasterUOMID { get; set; }
    public int UOMID { get; set; }
    public decimal? SellingPrice { get; set; }
    public decimal? LastCost { get; set; }
    public string StockCategoryDescription { get; set; }
    public string StockBrandDescription { get; set; }
    public string StockModelDescription { get; set; }
    public string StockBinInfoDescription { get; set; }
    /// <summary>
    /// SM_StockCategory through SM_StockCategory5 are five independent nullable ints, and nothing
    /// here ties them together or orders them.
    /// </summary>
    public int? SM_StockCategory { get; set; }
    public int? SM_StockCategory2 { get; set; }
    public int? SM_StockCategory3 { get; set; }
    public int? SM_StockCategory4 { get; set; }
    public int? SM_StockCategory5 { get; set; }
    public byte StockType { get; set; }
}
