/*
 * Shows a payment web page inside a page and reports the outcome to whoever awaits
 * WaitForModalClose. The constructor loads the payment URL plus its parameters into a WebView, and
 * each finished navigation is checked against the success and error URL prefixes. On the success
 * prefix, the outcome comes from the stored booking status, not from the URL. On either prefix an
 * alert is shown, the shared TaskCompletionSource is completed and the modal is popped.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics.Text;
using PritaVio.Business;
using System;
using System.Threading.Tasks;

namespace PritaVio.MauiViews.ContentViews.Payment
{
    public partial class PaymentPageiPay88 : ContentPage
    {

        /// <summary>
        /// Built in code rather than XAML and set as the page's only content, inside a StackLayout.
        /// </summary>
        private WebView paymentWebView;
        private int _documentID = 0;
        private string _urlPayment = "";
        private string _bookingNo = "";
        private string _urlPaymentResponse = "";
        private string _urlPaymentResponseError = "";
        private string _urlPaymentParam = "";

        private string _paymentResutl = "";

        BookingRepository _bookingRepository;

        /// <summary>
        /// Created once per page, so the page can report only one result; WaitForModalClose hands
        /// out its task.
        /// </summary>
        private TaskCompletionSource<string> _tcs;

        public PaymentPageiPay88(int documentID, string bookingNo, string urlPayment, string urlPaymentResponse, string urlPaymentResponseError, string urlPaymentParam)
        {
            InitializeComponent();

            _bookingRepository = new BookingRepository();

            _documentID = documentID;
            _bookingNo = bookingNo;
            _urlPayment = urlPayment;
            _urlPaymentResponse = urlPaymentResponse;
            _urlPaymentResponseError = urlPaymentResponseError;
            _urlPaymentParam = urlPaymentParam;

            _tcs = new TaskCompletionSource<string>();

            // Create a WebView and set its properties
            paymentWebView = new WebView
            {
                Source = new UrlWebViewSource
                {
                    Url = _urlPayment + _urlPaymentParam
                },
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            // Navigated fires after every finished page load, so gateway pages that match neither
            // prefix are ignored.
            paymentWebView.Navigated += PaymentWebView_Navigated;

            var stackLayout = new StackLayout();
            stackLayout.Children.Add(paymentWebView);
            Content = stackLayout;

        }

        private async void PaymentWebView_Navigated(object sender, WebNavigatedEventArgs e)
        {
            // Check if the URL is the success URL
            if (e.Url.StartsWith(_urlPaymentResponse))
            {
                // The return URL is passed in but not read; the result comes from reloading the
                // booking.
                string paymentResponse = await GetPaymentResponse(e.Url);

                if(paymentResponse == "Payment Successful")
                {
                    await DisplayAlert("Payment Status", "Payment Successful!", "OK");
                }
                else
                {
                    await DisplayAlert("Payment Status", "Payment Failed!", "OK");
                }

                // paymentResponse is "Payment Successful", "Payment Failed!" or an empty string if
                // no booking was found.
                DismissModal(paymentResponse);
            }
            else if (e.Url.StartsWith(_urlPaymentResponseError))
            {
                await DisplayAlert("Payment Status", "Error Payment Status!", "OK");
                // Completes with an empty string, the same value a missing booking produces.
                DismissModal("");
            }
        }


        /// <summary>
        /// TrySetResult keeps the first result if this runs twice, then closes the modal.
        /// </summary>
        private async void DismissModal(string result)
        {
            // Set the result and close the modal
            _tcs.TrySetResult(result);
            await Navigation.PopModalAsync();
        }

        public Task<string> WaitForModalClose()
        {
            return _tcs.Task;
        }

        private async Task<string> GetPaymentResponse(string returnUrl)
        {
            // Every success navigation shows its alert at least three seconds after the page
            // loads.
            await Task.Delay(3000);

            _paymentResutl = "";

            var bookingHdr = await _bookingRepository.GetByBookingNo(_bookingNo);

            if (bookingHdr != null)
            {
                // Only status ID 2000 counts as success; any other status gives "Payment Failed!".
                if (bookingHdr.DocumentStatusID == 2000)
                {
                    _paymentResutl = "Payment Successful";
                }
                else
                {
                    _paymentResutl = "Payment Failed!";
                }
            }

    
            // An empty string is returned when GetByBookingNo finds no booking.
            return _paymentResutl;
        }
    }
}
