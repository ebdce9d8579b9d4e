/*
 * Shows the chosen booking date and party size, binds a time slot view model built from the same
 * inputs, and tracks which slot the user taps. A tap copies the tapped frame's label text into
 * TimeSlotSelected and marks matching items in the bound list as selected.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls;
using PritaVio.MauiViews.Models;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace PritaVio.MauiViews.ContentViews;

public partial class BookingS2 : ContentView
{
	private readonly int _warehouseID;
	private readonly int _totalPax;
	private readonly DateTime _bookingDate;
	public string TimeSlotSelected = "";
    public BookingS2()
	{
		InitializeComponent();
	}

	public BookingS2(int warehouseID, int totalPax, DateTime bookingDate)
	{
		InitializeComponent();
		lblBookingDate.Text = Common.DataFormat.DateToFormatddmmyyyy(bookingDate);
			_warehouseID = warehouseID;
		_totalPax = totalPax;
		_bookingDate = bookingDate;
		lbltotalpax.Text = _totalPax.ToString();
		// The view model gets the same warehouse, party size and date, so the listed slots match
		// what the labels show.
		BindingContext = new ViewModels.TimeSlotViewModel(warehouseID, totalPax, bookingDate);
    }
    private void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        Frame Selected = (sender as Frame);
        if(Selected != null)
        {
			// The tapped frame's content must be a Label, or this cast throws.
			Label lbl = (Label)Selected.Content;
            TimeSlotSelected = lbl.Text;
			lblTimeSelectedShow.Text = TimeSlotSelected;

			// If ItemsSource is not this collection type, only the label text changes and no item
			// flags change.
			if(BookingSlotView.ItemsSource is ObservableCollection<TimeSlotModel> items)
			{
				// Clearing every flag first leaves only slots whose text equals the tapped text
				// marked; if two slots share that text, both are marked.
				foreach(var item in items)
				{
					item.IsSelected = false;
				}
				foreach (var item in items.Where(x => x.Slot == TimeSlotSelected))
				{
					item.IsSelected = true;
				}
			}
        }
    }
    /// <summary>
    /// Each read of this property builds a new Command, which sets the flag on the given item
    /// without clearing the others.
    /// </summary>
    public System.Windows.Input.ICommand CurrentDateCommand =>
        new Command<TimeSlotModel>(currentSelect =>
        {
            currentSelect.IsSelected = true;
        });

    private void btnFindRoom_Clicked(object sender, EventArgs e)
    {


    }
}
