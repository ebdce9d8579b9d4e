/*
 * Holds one brand's name, sales amount and sales date, all set once by the constructor and
 * read-only afterwards.
 */
namespace MOFFICE.Models;

public class BrandSummary
{
    public string BrandName { get; }
    public double BrandSales { get; }
    public DateTime SalesDate { get; }

    public BrandSummary(string brandName, double brandSales,DateTime salesDate)
    {
        BrandName = brandName;
        BrandSales = brandSales;
        SalesDate = salesDate;
    }
}
