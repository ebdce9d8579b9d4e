/*
 * Exposes one command that, when run, asks the current Shell to go to the absolute route
 * //VELRIMEX/LoginPage.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;

namespace PritaVio.MauiViews
{
    public class MyContentViewViewModel : ObservableObject
    {
        public Command NavigateToProjectBCommand { get; }

        public MyContentViewViewModel()
        {
            NavigateToProjectBCommand = new Command(async () =>
            {
                await Shell.Current.GoToAsync("//VELRIMEX/LoginPage");
            });
        }
    }
}
