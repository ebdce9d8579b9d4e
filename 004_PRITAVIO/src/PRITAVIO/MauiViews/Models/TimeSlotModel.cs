using CommunityToolkit.Mvvm.ComponentModel;

namespace PritaVio.MauiViews.Models;

/// <summary>
/// A bookable time slot, or an hour package of a room. IsSelected raises PropertyChanged, so a
/// highlight bound to it follows every change.
/// </summary>
public partial class TimeSlotModel : ObservableObject
{
    [ObservableProperty]
    bool isSelected;

    /// <summary>Start time as "HH:mm".</summary>
    public string Slot { get; set; }
    public string MenuCaption { get; set; }
    public string Hours { get; set; }
    public string RoomPriceShow { get; set; }
    public string AmountIncludeTaxAndServiceCharge { get; set; }
    public string Description { get; set; }
    public string Description3 { get; set; }
    public int StockMasterUOMID { get; set; }
    public decimal RoomPrice { get; set; }
    public int SubmasterId { get; set; }
}
