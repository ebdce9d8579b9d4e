/*
 * Loads one real-estate property for a detail view in the background. After a short delay it
 * publishes the result on the UI thread, and IsBusy stays true until then.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using PritaVio.MauiViews.Models;
using PritaVio.MauiViews.Services;
using Microsoft.Maui.Controls;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace PritaVio.MauiViews.ViewModels
{
    public partial class PropertyDetailViewModel:ObservableObject
    {

        /// <summary>
        /// The toolkit generates a public IsBusy property with change notification from this field.
        /// </summary>
        [ObservableProperty]
        bool _isBusy;

        [ObservableProperty]
        RealEstateProperty _realEstateProperty;

        public PropertyDetailViewModel()
        {
            // The command is created before LoadData starts, so it exists even while the data is
            // still loading.
            NavigateToAgentProfileCommand = new Command<Agent>(SelectAgent);
            LoadData();
        }

        void LoadData()
        {
            IsBusy = true;
            // Not awaited, so the constructor returns at once and RealEstateProperty stays unset
            // until the dispatched block runs.
            Task.Run(async () =>
            {
                await Task.Delay(500);

                Application.Current.Dispatcher.Dispatch(() =>
                {
                    // FirstOrDefault yields null when the service returns an empty sequence, so
                    // the view must cope with a null property.
                    RealEstateProperty=RealEstateServices.Instance.GetRealEstateProperties().FirstOrDefault();

                    IsBusy = false;
                });
            });
        }


        public ICommand NavigateToAgentProfileCommand { get; private set; }

        private async void SelectAgent(Agent obj)
        {
            
        }
    }
}
