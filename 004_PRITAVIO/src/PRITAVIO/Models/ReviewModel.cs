/*
 * Holds one review's display data, with the date stored as plain text.
 */
namespace PritaVio.Models;

public class ReviewModel
{
    public string ImageUrl { get; set; }
    public string Name { get; set; }
    public string Review { get; set; }
    public double Rating { get; set; }
    public string Date { get; set; }
}
