// Library example: the parts of PRITAVIO.MauiViews that LORDATRO never reaches and the business calls it
// never makes, run in the device stand-in (stubs/MauiHost) against the API stand-in (PRITAVIO_APIURI).
// A start page has a button for each job that needs arguments (views without any: the host's "open TYPE");
// what a job finds is printed above the next screen.
using MauiHost;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.Storage;
using MOFFICE.ViewModels;
using Mopups.Services;
using PritaVio.Business;
using PritaVio.Common;
using PritaVio.MauiViews.Actions;
using PritaVio.MauiViews.ContentViews;
using PritaVio.MauiViews.ContentViews.Payment;
using PritaVio.MauiViews.Models;
using PritaVio.MauiViews.Onboardings;
using PritaVio.MauiViews.Popup;
using PritaVio.MauiViews.Services;
using PritaVio.MauiViews.ViewModels;
using PritaVio.MauiViews.ViewModels.Onboardings;
using PritaVio.Models;
using PRITAVIO.Views.AppTours;

// When the variable is set, it replaces GlobalVariable.APIURI before the first repository call.
// When it is unset, the built-in address stays.
GlobalVariable.APIURI = Environment.GetEnvironmentVariable("PRITAVIO_APIURI") ?? GlobalVariable.APIURI;
// The login has to succeed before any window exists: a null member ends the program here with the
// exception's hint. Otherwise the member's ID, code and name are copied into GlobalVariable's
// login fields.
var member = await new MemberRepository().PostMemberLoginAPI("0123456789", "pass1234")
    ?? throw new InvalidOperationException("Start the API stand-in and point PRITAVIO_APIURI at it.");
(GlobalVariable.UserLogInID, GlobalVariable.UserLogInCode, GlobalVariable.UserLogInName) = (member.ID, member.Code, member.Name);
// All booking jobs use tomorrow: run on day D, the slots, the rooms and the check-in time all fall
// on D+1.
var day = DateTime.Today.AddDays(1);
const string Gateway = "https://payment.example/epayment/";
// host, menu and bookingNo start as null! because the lambdas and local functions below capture
// them before they are assigned. menu and bookingNo are set only when LibraryApp builds its
// window, and host only when Host.Start returns.
Host host = null!;
ContentPage menu = null!;
Entry bookingNo = null!;

// Host.Start receives a factory, so the host decides when the MAUI app is built. LibraryApp in
// turn gets a factory that creates the start page and stores it in menu, the page every Show
// pushes onto. The entry's StyleId "bookingNo" lets typed host commands reach it by that name,
// since Find matches StyleId.
host = Host.Start(() => MauiApp.CreateBuilder().UseMauiApp(_ => new LibraryApp(() => menu = new ContentPage
{
    Title = "Library",
    Content = new ScrollView { Content = Stack(new Label { Text = $"{member.Name}, booking for 2 at Sunway Pyramid on {day:dd/MM/yyyy}" },
        bookingNo = new Entry { StyleId = "bookingNo", Text = "BK000001" },
        Do("Book a room", Book), Do("Receipt", async () => await Popup(new Receipt_popup(await new BookingRepository().GetByBookingNo(bookingNo.Text)))),
        Do("Pay", Pay), Do("My bookings", () => Show("My bookings", List(new BookingViewModel(), "DashboardItems", "Title", "Subtitle", "CheckInDate", "CheckInTime", "CheckOutTime"))),
        Do("Member QR", () => Popup(new QrPopUp(member))), Do("Loading", () => Popup(new LoadingPopup())), Do("Success", () => Popup(new ActionSuccessPopup())),
        Do("KPI", Kpi), Do("Catalogue", Catalogue), Do("Outlets", Outlets), Do("View models", ViewModels),
        Do("testcv", Testcv), Do("AuthService", Auth), Do("Back office", BackOffice), Do("Walkthrough", Walkthrough)),
    },
})).Build());
// From here the host owns the console, and the jobs below run only when its commands press their
// buttons.
host.RunConsole(Console.In, Console.Out);

// Log goes through host, so it works only after Host.Start has returned and assigned it.
void Log(string line) => host.Log(line);
static VerticalStackLayout Stack(params View[] views) { var stack = new VerticalStackLayout(); foreach (var v in views) stack.Add(v); return stack; }
// The Command's delegate is an async lambda, so Execute returns at the job's first await, and a
// job's exception is not passed back to whatever executed the command.
static Button Do(string text, Func<Task> job) => new() { Text = text, Command = new Command(async () => await job()) };
// Pushes onto the start page's navigation stack inside the Shell's Library tab, so the host's back
// command returns to the start page.
Task Show(string title, params View[] views) => menu.Navigation.PushAsync(new ContentPage { Title = title, Content = Stack(views) });
static Task Popup(Mopups.Pages.PopupPage popup) => MopupService.Instance.PushAsync(popup);
// Builds a list whose ItemsSource is bound by name to a property of context, with one Label per
// path in each row. For example, List(vm, "Items", "Title", "Price") shows each item's Title and
// Price side by side. Single selection is set so that tapping a row raises SelectionChanged, which
// Rooms and Outlets rely on.
static CollectionView List(object context, string source, params string[] paths)
{
    var list = new CollectionView { BindingContext = context, SelectionMode = SelectionMode.Single, ItemTemplate = new DataTemplate(() =>
    {
        var row = new HorizontalStackLayout();
        foreach (var path in paths) { var label = new Label(); label.SetBinding(Label.TextProperty, path); row.Add(label); }
        return row;
    }) };
    // The source is bound by path rather than assigned, so the list follows the view model if it
    // replaces the collection and raises PropertyChanged.
    list.SetBinding(ItemsView.ItemsSourceProperty, source);
    return list;
}

// 1. Room booking: free slots (BookingS2), room packages with prices, booking, receipt, payment gateway return.
Task Book()
{
    // BookingS2 gets the same 1, 2 and day that Rooms and the booking post use. Its
    // TimeSlotSelected is read only when "Rooms" is pressed, so a slot must be tapped before that.
    var slots = new BookingS2(1, 2, day);
    return Show("Book a room", slots, Do("Rooms", () => Rooms(slots.TimeSlotSelected)));
}
Task Rooms(string slot)
{
    // An empty slot string stops the job with a hint, and no page is pushed.
    if (slot == "") { Log("tap a time slot first"); return Task.CompletedTask; }
    var vm = new TimeSlotViewModel(1, 2, day, slot);
    var rooms = List(vm, nameof(vm.RoomSlotModels), "Description", "MenuCaption", "RoomPriceShow", "AmountIncludeTaxAndServiceCharge", "IsSelected");
    // Each selected row goes to TapCommand2. Book later takes the single RoomHourSlots entry whose
    // IsSelected is true, so exactly one room must be marked; with none or several, Single throws
    // inside the button's command.
    rooms.SelectionChanged += (_, e) => vm.TapCommand2.Execute(e.CurrentSelection.FirstOrDefault());
    return Show("Rooms at " + slot, rooms, Do("Book", async () =>
    {
        var room = vm.RoomHourSlots.Single(r => r.IsSelected);
        // The check-in is day plus the slot parsed as a TimeSpan: slot "14:30" on day D gives D at
        // 14:30. room.Hours must be an integer string, or int.Parse throws; its value goes into
        // RoomSingMinute unchanged.
        var booking = await new BookingRepository().PostBookingByAPI(new BookingAddNewPost { MemberID = member.ID, WarehouseID = 1, TotalPax = 2,
            CheckInDateTime = day.Add(TimeSpan.Parse(slot)), SubmasterID = room.SubmasterId, StockMasterUOMID = room.StockMasterUOMID, RoomSingMinute = int.Parse(room.Hours), SellingPrice = room.RoomPrice });
        Log($"booked {booking.BookingNo}: {booking.RoomTypeDesc}, RM {booking.TotalAmt}, status {booking.DocumentStatusID} ({booking.DocumentStatusDesc})");
        // Writing the new number into the start page's entry makes Receipt and Pay act on this
        // booking.
        bookingNo.Text = booking.BookingNo;
    }));
}
async Task Pay()
{
    var no = bookingNo.Text;
    // The booking is looked up by number only to get its ID; an unknown number passes ID 0 instead
    // of failing. The entry, return and error addresses share one base, which the return
    // navigation below reuses.
    var page = new PaymentPageiPay88((await new BookingRepository().GetByBookingNo(no))?.ID ?? 0, no, Gateway + "entry.asp?", Gateway + "return", Gateway + "error", "RefNo=" + no);
    // The discard lets Pay finish once the page is pushed, while the page's result is logged
    // whenever the page closes.
    _ = page.WaitForModalClose().ContinueWith(t => Log($"payment page closed with \"{t.Result}\""));
    // The gateway itself is not rebuilt: once the page is on screen, its web view is sent to the return address as the gateway would.
    var web = (WebView)((StackLayout)page.Content).Children[0];
    // HandlerChanged fires both when the page gets a handler and when it loses one. The null check
    // skips the detach, so the return navigation is sent only while the page is shown. The web
    // view above is taken as the first child of a StackLayout; any other content shape makes those
    // casts throw.
    page.HandlerChanged += (_, _) =>
    {
        if (page.Handler == null) return;
        Log($"[gateway] {((UrlWebViewSource)web.Source).Url} returns to {Gateway}return?RefNo={no}");
        ((IWebViewController)web).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, web.Source, Gateway + "return?RefNo=" + no, WebNavigationResult.Success));
    };
    // The handler is hooked before this push, because the push is what gives the page its handler.
    await menu.Navigation.PushModalAsync(page);
}

// 3. KPI view model on its sample stock.
Task Kpi()
{
    var kpi = new RetailKPI_ViewModel();
    Log($"turnover {kpi.InventoryTurnoverRate:F2}, sell-through {kpi.AverageSellThroughRate:F2}%, average cost per unit {kpi.AverageCostPerUnit:F2}, "
        + $"average selling price {kpi.AverageSellingPrice:F2}, dead stock {kpi.DeadStock:F2}, stock-to-sales ratio {kpi.StockToSalesRatio}");
    // Each item's ratio is printed to two decimals, so 1.5 shows as 1.50. The total ratio on the
    // line above has no format and prints in full.
    Log("stock-to-sales per item: " + string.Join(", ", kpi.InventoryItems.Select(i => $"{i.Name} {i.StockToSalesRatios:F2}")));
    // The job is synchronous and returns a completed task only to fit Do.
    return Task.CompletedTask;
}

// 4. Catalogue and menus.
Task Catalogue()
{
    var vm = new ProductCatalogViewModel();
    var products = List(vm, nameof(vm.AllProductDataList), "Name", "BrandName", "Price");
    // Every scroll passes its vertical offset to the view model, which sets IsFooterVisible; the
    // footer label is bound to that flag, so it shows or hides as the list scrolls.
    products.Scrolled += (_, e) => vm.ChageFooterVisibility(e.VerticalOffset);
    var footer = new Label { Text = "footer: Home | Cart | Profile", BindingContext = vm };
    footer.SetBinding(VisualElement.IsVisibleProperty, nameof(vm.IsFooterVisible));
    double offset = 0;
    // The offset accumulates: "Scroll down" then "Scroll up" sends 300 and then 150, so the view
    // model sees the list move down and then back up. SendScrolled raises Scrolled as a real
    // scroll would.
    Task Scroll(double by) { products.SendScrolled(new ItemsViewScrolledEventArgs { VerticalOffset = offset += by }); return Task.CompletedTask; }
    return Show("Catalogue", products, footer, Do("Scroll down", () => Scroll(300)), Do("Scroll up", () => Scroll(-150)));
}
Task Outlets()
{
    var vm = new ListImageViewModel();
    var outlets = List(vm, nameof(vm.ListItems), "Title");
    // The view model cannot know this app's pages: the app gives each tapped item its page.
    outlets.SelectionChanged += (_, e) => { if (e.CurrentSelection.FirstOrDefault() is ListsItem item) { item.TargetType = typeof(OutletPage); vm.TapCommand.Execute(item); } };
    // The second list shares the view model but shows ListItems2 and has no handler, so selecting
    // in it does nothing.
    return Show("Outlets", outlets, List(vm, nameof(vm.ListItems2), "Title", "Description"));
}
async Task ViewModels()
{
    // The property view model is created first and read last, after a fixed one-second wait, so
    // work it starts when constructed has time to finish. The wait is not a completion signal.
    var property = new PropertyDetailViewModel();
    var popup = new popupViewModel2();
    // Opening and then closing logs IsPopupOpen after each command, showing both transitions.
    popup.OpenPopupCommand.Execute(null);
    Log($"popupViewModel2 open: {popup.IsPopupOpen}");
    popup.ClosePopupCommand.Execute(null);
    Log($"popupViewModel2 after close: {popup.IsPopupOpen}");
    Log("product gallery: " + string.Join(", ", new ProductGalleryVM().productGalleries.Select(g => g.Title)));
    Log("profile menu: " + string.Join(", ", new EcommerceProfileViewModel().MenuItems.Select(m => m.Title)));
    Log("main slider: " + string.Join(", ", new MainSliderViewModel().mainPageSlider.Select(s => s.BackgroundImage)));
    var article = new ArticleCurvedMaskViewModel();
    var tour = new AppTourPage_New_ViewModel();
    Log($"article: {article.Article?.Title ?? "none loaded"}; app tour: skip button {tour.IsSkipButtonVisible}, gallery {tour.HasGallery}");
    await Task.Delay(1000);
    Log($"property detail: {(property.RealEstateProperty == null ? "RealEstateServices lists none" : "loaded")}, busy {property.IsBusy}");
}

// 5. testcv navigates to "//VELRIMEX/LoginPage", a route this app's Shell has (as the VELRIMEX app's does).
Task Testcv()
{
    var view = new testcv();
    // Single requires the view to hold exactly one Button and throws otherwise. The AutomationId
    // lets the host's click command find that button by name.
    view.GetVisualTreeDescendants().OfType<Button>().Single().AutomationId = "NavigateToProjectB";
    return Show("testcv", view);
}

// 6. AuthService with a member remembered the way LoginPage remembers one.
async Task Auth()
{
    var auth = new AuthService();
    Preferences.Set("RememberMe", "YES");
    Preferences.Set("UserCode", member.Code);
    await SecureStorage.Default.SetAsync("UserPassword", "pass1234");
    // The name is overwritten with "Guest" first, so the name logged after Login shows whether
    // Login signed the remembered member back in.
    GlobalVariable.UserLogInName = "Guest";
    auth.Login();
    Log($"remembered member: IsAuthenticatedAsync {await auth.IsAuthenticatedAsync()}, signed in as {GlobalVariable.UserLogInName}; AuthState {Preferences.Get("AuthState", false)}");
    auth.Logout();
    // After Logout, AuthState is read with false as the default, which is also what an absent key
    // yields.
    Log($"after Logout: AuthState {Preferences.Get("AuthState", false)}, IsAuthenticatedAsync {await auth.IsAuthenticatedAsync()}");
}

// 7. Business calls the app never makes.
async Task BackOffice()
{
    var cases = new ServiceAndWarrantyRepository();
    // The ! only silences the compiler. If no case has this number, found is null, and the first
    // member access below throws inside the button's command.
    var found = (await cases.getByDocumentNo("SW-000001"))!;
    Log($"service case {found.DocumentNo} (ID {found.ID}, {found.Model}): {found.Problem}; by ID: {(await cases.getByID(found.ID))?.DocumentNo}");
    Log($"remark update: {await cases.POSTServiceUpdateRemark(new StdApiPost { ID = found.ID, Remarks = "Collect on Friday" })}, admin remark: "
        + $"{await cases.POSTServiceUpdateAdminRemarks(new StdApiPost { ID = found.ID, Remarks = "Driver replaced" })}, unknown case: {await cases.POSTServiceUpdateRemark(new StdApiPost { ID = 99, Remarks = "x" })}");
    // Both remark fields are fetched again after the updates, so the log shows what the server
    // actually stored.
    Log($"remarks now: \"{(await cases.getByID(found.ID))?.Remarks}\" / \"{(await cases.getByID(found.ID))?.AdminRemarks}\"");
    Log("states: " + string.Join(", ", (await new SubMasterRepository().GetListByTypeAPI(SubMasterType.State)).Select(s => s.Description)));
    // The second login uses a wrong password; a null result is reported as "refused", anything
    // else as "accepted".
    Log($"staff login ADMIN/admin123: {(await new UserRepository().PostUserLoginAPI("ADMIN", "admin123"))?.Name}; wrong password: {((await new UserRepository().PostUserLoginAPI("ADMIN", "x")) == null ? "refused" : "accepted")}");
    Log("booking home sliders: " + string.Join(", ", (await new BookingHomeSliderRepository().GetListByAPI()).Select(s => s.Description)));
    Log($"expired: member 1 {await new MemberRepository().CheckIsExpiredMemberAPI(1)}, member 3 {await new MemberRepository().CheckIsExpiredMemberAPI(3)}");
}

// 8. Onboarding: the walkthrough page over the library's OnboardingViewModel, as a caller supplies it.
Task Walkthrough() => Show("Walkthrough", new WalkthroughImage2Page { BindingContext = new OnboardingViewModel([
    new() { Title = "Welcome", Subtitle = "Earn points at every outlet", ImagePath = "https://images.example/welcome.png" },
    new() { Title = "Rewards", Subtitle = "Redeem points for vouchers", ImagePath = "https://images.example/rewards.png" },
    new() { Title = "Book a room", Subtitle = "Pick an outlet, a time and a room", ImagePath = "https://images.example/booking.png" }]) });

/// <summary>The example's app: the resources the library's XAML names, and a Shell whose routes include //VELRIMEX/LoginPage.</summary>
sealed class LibraryApp : Application
{
    /// <summary>
    /// The start-page factory is called only in CreateWindow, so menu and bookingNo exist only once
    /// the window is created.
    /// </summary>
    readonly Func<Page> menu;

    public LibraryApp(Func<Page> menu)
    {
        this.menu = menu;
        // Each key gets a colour from the switch: the page and wrapper backgrounds get White,
        // OkColor gets SeaGreen, and BaseLightTextColor gets Gray. Keys without their own arm,
        // such as PrimaryColor and BaseIconColor, fall to MediumPurple.
        foreach (var key in new[] { "White", "Green", "PrimaryColor", "OkColor", "BaseTextColor", "BaseLightTextColor", "BaseIconColor", "BasePageColor", "MainWrapperBackgroundColor" })
            Resources[key] = key switch { "White" or "BasePageColor" or "MainWrapperBackgroundColor" => Colors.White, "Green" or "OkColor" => Colors.SeaGreen, "BaseLightTextColor" => Colors.Gray, "BaseTextColor" => Colors.Black, _ => Colors.MediumPurple };
        // Title1 and Title2 only set font sizes of 24 and 20. FeatureBorder and ButtonPrimaryStyle
        // are empty styles that exist so the library XAML's StaticResource lookups of these keys
        // resolve, since a missing key throws when that XAML loads.
        Resources["Title1"] = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = 24d } } };
        Resources["Title2"] = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = 20d } } };
        Resources["FeatureBorder"] = new Style(typeof(Border));
        Resources["ButtonPrimaryStyle"] = new Style(typeof(Button));
    }

    /// <summary>
    /// The TabBar route VELRIMEX plus the LoginPage content form the absolute route
    /// //VELRIMEX/LoginPage that testcv navigates to. Library is the first content, so the start
    /// page is what the window opens on.
    /// </summary>
    protected override Window CreateWindow(IActivationState? activationState) => new(new Shell
    {
        Items = { new TabBar { Route = "VELRIMEX", Items = {
            new ShellContent { Title = "Library", Route = "Library", Content = menu() },
            new ShellContent { Title = "Login", Route = "LoginPage", Content = new ContentPage { Title = "VELRIMEX LoginPage" } } } } },
    });
}

/// <summary>The page a tapped outlet opens.</summary>
sealed class OutletPage : ContentPage
{
    public OutletPage() => Title = "Outlet";
}
