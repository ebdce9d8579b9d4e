using PritaVio.Business;
using PritaVio.Common;
using PritaVio.Models;
using Mopups.Services;
using PritaVio.MauiViews.Models;
using PritaVio.MauiViews.ViewModels.Base;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace PritaVio.MauiViews.ViewModels
{
    /// <summary>
    /// Loads the signed-in member's point history and sales history into two display lists, each
    /// sorted newest first.
    /// </summary>
    public class PointViewModel : BaseViewModel
    {
        public ObservableCollection<PointModel> _PointItems = new();
         public ObservableCollection<PointModel> _transactionDocHistory = new();
        public ICommand TapCommand { get; private set; }
        // Loads still running; changed only on the UI thread.
        int _loadsRunning = 2;

        /// <summary>
        /// The command is created before the loads start so TapCommand is already set when the view
        /// binds; both loads run in the background and return at once.
        /// </summary>
        public PointViewModel()
        {
            CommandInit();
            // The two loads run concurrently and share IsBusy, which clears when the last one ends.
            LoadPointHistory();
            LoadTransactionDocHistory(); 
        }

     

        public ObservableCollection<PointModel> PointItems
        {
            get { return _PointItems; }
            set { _PointItems = value; }
        }

        public ObservableCollection<PointModel> TransactionDocHistory
        {
            get { return _transactionDocHistory; }
            set { _transactionDocHistory = value; }
        }

        private void LoadPointHistory()
        {
            Task.Run(async () =>
            {
                IsBusy = true;
                List<MemberTransView> pointHistory = await new MemberRepository().GetPointHitoryListByIDAPI(GlobalVariable.UserLogInID);
                // The null-conditional keeps a null server result as null, so the add loop is
                // skipped and the list stays empty.
                pointHistory = (pointHistory?.OrderByDescending(item => item.TransDate)
                       .ToList());

                Application.Current.Dispatcher.Dispatch(() =>
                {
                    // The bound collection is changed only on the UI thread.
                    PointItems.Clear();
                    if (pointHistory != null)
                    {
                        foreach (var item in pointHistory)
                        {
                            // Point is the transaction value with no decimals, for example 12.6
                            // shown as a rounded whole number.
                            PointItems.Add(new PointModel { Title = item.TransactionDescription, Icon = "\uF2BF", Warehouse = item.WarehouseCode, Point = DataFormat.DecimalToText(item.TransValue, 0), Date = DataFormat.DateNullToFormatddmmyyyyTimeHHmmss(item.TransDate) });
                        }
                    }
                    // Inside the dispatched block so IsBusy clears only after the items are added
                    // on the UI thread, and only once the other load has ended too.
                    IsBusy = --_loadsRunning > 0;
                });
            });
        }


        private void LoadTransactionDocHistory()
        {
            Task.Run(async () =>
            {
                IsBusy = true;
                List<StdDocumentHeaderAndDTLInfo> salesHistory = await new MemberRepository().GetSalesHistoryByMemberIDAPI(GlobalVariable.UserLogInID);
                // Newest first by document date: document numbers carry the outlet code, so they
                // do not sort by time.
                salesHistory = (salesHistory?.OrderByDescending(item => item.DocumentDate)
                       .ToList());

                Application.Current.Dispatcher.Dispatch(() =>
                {
                    TransactionDocHistory.Clear();
                    if (salesHistory != null)
                    {
                        foreach (var item in salesHistory)
                        {
                            // The total is shown with two decimals and an RM prefix, for example
                            // 40 becomes "RM 40.00".
                            TransactionDocHistory.Add(new PointModel { Title = item.DocumentNo, Icon = "\uF2BF", Warehouse = item.WarehouseCode, Point = "RM " + DataFormat.DecimalToText(item.TotalAmt, 2), Date = DataFormat.DateNullToFormatddmmyyyyTimeHHmmss(item.DocumentDate) });
                        }
                    }
                    IsBusy = --_loadsRunning > 0;
                });
            });
        }

        private void CommandInit()
        {
            // Builds the page from the tapped item's TargetType by reflection, so that type must
            // be a Page with a public parameterless constructor or the cast and creation throw.
            TapCommand = new Command<PointModel>(item =>
            {
                Application.Current.MainPage.Navigation.PushModalAsync((Page)Activator.CreateInstance(item.TargetType));
            });
        }
    }
}
