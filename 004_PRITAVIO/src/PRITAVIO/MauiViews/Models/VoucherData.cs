namespace PritaVio.MauiViews.Models;

/// <summary>
/// One card of a booking, reward or voucher list; every text is already formatted for display.
/// </summary>
public class VoucherData
{
    public int Id { get; set; }
    public object obj { get; set; }
    public string Title { get; set; }
    public string Subtitle { get; set; }
    public string TotalPax { get; set; }
    public string BookingDate { get; set; }
    public string CheckInDate { get; set; }
    public string CheckOutDate { get; set; }
    public string CheckInTime { get; set; }
    public string CheckOutTime { get; set; }
    public string BrandName { get; set; }
    public string VoucherDescription { get; set; }
    public string VoucherCode { get; set; }
    public string VoucherAmount { get; set; }
    public string TermAndConditions { get; set; }
    public string VoucherMasterImageURL { get; set; }
    public string PointRedeem { get; set; }
    public string ValueTypeDescription { get; set; }
    public string BackgroundImage { get; set; }

    /// <summary>
    /// The voucher image's address with a query that changes on every read, so a replaced picture
    /// is fetched again instead of shown from cache; null when the address is not absolute.
    /// </summary>
    public Uri? VoucherMasterImageURLWithCacheBust =>
        Uri.TryCreate(VoucherMasterImageURL, UriKind.Absolute, out var uri)
            ? new Uri(uri.AbsoluteUri + (string.IsNullOrEmpty(uri.Query) ? "?" : "&") + "t=" + DateTime.UtcNow.Ticks)
            : null;
}
