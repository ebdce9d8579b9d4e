/*
 * A product's id, name, brand, price as text, one featured image and a list of image addresses.
 */
namespace PritaVio.MauiViews.Models;

public class ProductDetail
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string BrandName { get; set; }
    public string Price { get; set; }
    public string FeaturedImage2 { get; set; }
    public List<string> ImageUrls { get; set; }
}
