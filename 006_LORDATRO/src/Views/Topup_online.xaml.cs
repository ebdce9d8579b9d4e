/*
 * Top-up page where preset buttons or direct entry set an amount in topup_amount, and fractional
 * values are reset to a default of 50 with an alert. Submit reads the amount and checks that its
 * text form is digits only. Tapping returns to the main page.
 */
using Microsoft.Maui.Controls;
using System;
using System.Linq;

namespace LORDATRO.Views;

public partial class Topup_online : ContentPage
{
    public Topup_online()
    {
        InitializeComponent();
    }

    private void RM5_clicked(object sender, EventArgs e)
    {
        topup_amount.Value = 5;
    }

    private void RM10_clicked(object sender, EventArgs e)
    {
        topup_amount.Value = 10;
    }

    private void RM20_clicked(object sender, EventArgs e)
    {
        topup_amount.Value = 20;
    }

    private void RM50_clicked(object sender, EventArgs e)
    {
        topup_amount.Value = 50;
    }

    private void RM100_clicked(object sender, EventArgs e)
    {
        topup_amount.Value = 100;
    }

    private void RM200_clicked(object sender, EventArgs e)
    {
        topup_amount.Value = 200;
    }

    private void topup_amount_ValueChanged(object sender, EventArgs e)
    {
        int topUpValue_DefaultSet = 50;

        if (topup_amount.Value.HasValue)
        {
            decimal topup_amount_value = topup_amount.Value.Value;

            // Remainder by 1 isolates the fraction: 12.5 % 1 is 0.5, so the value is rejected,
            // while 20 % 1 is 0 and passes.
            if (topup_amount_value % 1 != 0)
            {
                decimal topup_amount_Filter = Math.Floor(topup_amount_value);

                DisplayAlert("Invaild Top Up Amount", "No Numbers allowed ", "ok");

                topup_amount.Value = topUpValue_DefaultSet;
            }
        }

    }

    private bool IsValidTopupAmount(decimal value)
    {
        
        // Any non-digit character fails the check, so "12.5" and "-5" are false, and so is 20.0m,
        // whose ToString keeps its scale as "20.0".
        return value.ToString().All(char.IsDigit);

    }

    private void btnSubmit_topup_Clicked(object sender, EventArgs e)
    {
        if (topup_amount.Value.HasValue) 
        { 
            decimal topAmount = topup_amount.Value.Value;

            bool vaildAmount = IsValidTopupAmount(topAmount);
        }

    }

    private async void TapGestureRecognizer_Tapped(object? sender, TappedEventArgs e)
    {
        // The leading "//" makes this an absolute Shell route.
        await Shell.Current.GoToAsync("//MainPage");
    }
}
