// Stand-in for the back-office REST API: the endpoints the PritaVio.Business repositories call, with their rules.
using System.Security.Cryptography;
using System.Text.Json;
using PritaVio.Common;
using PritaVio.Models;

namespace PritaVioApi;

/// <summary>
/// Routes under /api. Every request names a company (query CompanyID, or the {company} route value);
/// an unknown company or a missing record answers 404, a refused request 400/401/409.
/// </summary>
public static class ApiServer
{
    public static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web);
    public static string SeedPath => Path.Combine(AppContext.BaseDirectory, "PritaVioApi.seed.json");
    /// <summary>The live data; a test may read or change it (e.g. set a booking's DocumentStatusID).</summary>
    public static Store Store { get; set; } = new();
    static readonly SemaphoreSlim Gate = new(1, 1);
    // Bookings in these states hold their room.
    static readonly int[] Holding = { (int)DocumentStatusEnum.Unpaid, (int)DocumentStatusEnum.OnBooking, (int)DocumentStatusEnum.CheckInBooking };

    /// <summary>Reloads the seed, dropping every change.</summary>
    public static void Reset() => Store = Store.Load(SeedPath);

    /// <summary>Loads the seed and starts listening on url (port 0 picks a free port; see app.Urls).</summary>
    public static WebApplication Start(string url)
    {
        Reset();
        var builder = WebApplication.CreateBuilder();
        builder.WebHost.UseUrls(url);
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        var app = builder.Build();
        Map(app.MapGroup("/api").AddEndpointFilter(async (ctx, next) =>
        {
            var request = ctx.HttpContext.Request;
            var company = request.Query["CompanyID"].FirstOrDefault() ?? request.RouteValues["company"]?.ToString();
            if (!int.TryParse(company, out var id) || !Store.Companies.ContainsKey(id))
                return Results.NotFound();
            await Gate.WaitAsync();
            try { return await next(ctx); }
            finally { Gate.Release(); }
        }));
        app.StartAsync().GetAwaiter().GetResult();
        return app;
    }

    static void Map(RouteGroupBuilder api)
    {
        // Members
        api.MapGet("member/GetMemberByID", (int companyID, int memberID) => Answer(Public(Member(Co(companyID), m => m.ID == memberID))));
        api.MapGet("member/GetMemberByCode", (int companyID, string code) => Answer(Public(Member(Co(companyID), m => m.Code == code))));
        api.MapPost("member/login", (int companyID, UserPost post) =>
        {
            var m = Member(Co(companyID), m => m.Code == post.userCode && m.Password == post.password);
            if (m is null) return Results.Unauthorized();
            m.LastLoginTime = DateTime.Now;
            return Results.Ok(Public(m));
        });
        api.MapPost("member", (int companyID, MemberInfo info) =>
        {
            var c = Co(companyID);
            info.Code = string.IsNullOrWhiteSpace(info.Code) ? info.Phone?.Trim() : info.Code.Trim();
            if (string.IsNullOrEmpty(info.Code) || string.IsNullOrEmpty(info.Password))
                return Refuse(400, "A phone number and a password are required.");
            if (Member(c, m => m.Code == info.Code) != null)
                return Refuse(409, "Member " + info.Code + " already exists.");
            info.ID = NextId(c.Members.Select(m => m.ID));
            info.Phone ??= info.Code;
            info.RegisteredDate = info.CreationDate = DateTime.Now;
            info.ExpiredDate = DateTime.Today.AddYears(1);
            info.TotalAvailablePoint = info.TotalUsedPoint = 0;
            info.Category ??= "Normal";
            info.TerminationDate = null;
            c.Members.Add(info);
            return Results.Ok(Public(info));
        });
        api.MapPost("member/memberUpdate", (int companyID, MemberInfo info) =>
        {
            if (Member(Co(companyID), m => m.ID == info.ID) is not { } m) return Results.NotFound();
            (m.Name, m.Phone, m.EmailAddress, m.Gender, m.DOB) = (info.Name, info.Phone, info.EmailAddress, info.Gender, info.DOB);
            (m.Address, m.Address2, m.Address3, m.Address4, m.PostCode) = (info.Address, info.Address2, info.Address3, info.Address4, info.PostCode);
            return Results.Ok(Public(m));
        });
        // ForgotPasswordPage sends userCode (and userPhone); the new password comes in password.
        api.MapPost("member/resetPassword", (int companyID, UserPost post) =>
        {
            var m = Member(Co(companyID), m => string.IsNullOrEmpty(post.userCode) ? m.Code == post.userPhone || m.Phone == post.userPhone : m.Code == post.userCode);
            if (m is null) return Results.NotFound();
            if (string.IsNullOrEmpty(post.password)) return Refuse(400, "A new password is required.");
            m.Password = post.password;
            return Results.Ok(Public(m));
        });
        // RemoveAccount sends Code and the current password as OriginalPassword.
        api.MapPost("member/PostRemoveAccount", (int companyID, MemberInfo info) =>
        {
            if (Member(Co(companyID), m => m.Code == info.Code) is not { } m) return Results.NotFound();
            if (m.Password != info.OriginalPassword) return Results.Unauthorized();
            m.TerminationDate = DateTime.Now;
            return Results.Ok(Public(m));
        });
        api.MapGet("member/MemberTrans/getMemberPointHistory", (int companyID, int memberID) =>
            Co(companyID).PointHistory.Where(t => t.MemberID == memberID && !t.IsDeleted).ToList());
        api.MapGet("member/MemberTrans/getSalesHistoryByMemberID", (int companyID, int memberID) =>
            Co(companyID).Sales.Where(s => s.MemberID == memberID && !s.IsDeleted).ToList());
        api.MapGet("member/CheckIsExpiredMember", (int companyID, int memberID) =>
            Member(Co(companyID), m => m.ID == memberID) is { } m ? Results.Text(m.ExpiredDate > DateTime.Now ? "NO" : "YES") : Results.NotFound());

        // Rewards and vouchers
        api.MapGet("vouchermaster/getForMemberAppsRedemptionList", (int companyID) => Co(companyID).VoucherMasters.Where(Redeemable).ToList());
        api.MapGet("vouchermaster/getByID", (int companyID, int voucherMasterID) =>
            Answer(Co(companyID).VoucherMasters.FirstOrDefault(v => v.ID == voucherMasterID && v.IsDeleted != true)));
        api.MapPost("vouchermaster/MemberRedeemVoucher", (int companyID, VoucherMasterMember post) =>
        {
            var c = Co(companyID);
            if (Member(c, m => m.ID == post.MemberID) is not { } m) return Refuse(404, "Please sign in to redeem rewards.");
            if (c.VoucherMasters.FirstOrDefault(v => v.ID == post.VoucherMasterID) is not { } v || !Redeemable(v))
                return Refuse(404, "This reward is no longer available.");
            var qty = Math.Max(1, post.TotalQty);
            var cost = (int)(v.RedeemValue * qty);
            if (m.TotalAvailablePoint < cost)
                return Refuse(400, $"{v.Description} needs {cost} pts; you have {m.TotalAvailablePoint} pts.");
            m.TotalAvailablePoint -= cost;
            m.TotalUsedPoint += cost;
            c.PointHistory.Add(new MemberTransView
            {
                ID = NextId(c.PointHistory.Select(t => t.ID)), MemberID = m.ID, MemberCode = m.Code, MemberName = m.Name,
                WarehouseCode = "APP", ValueType = 1, TransType = 3, TransValue = -cost, RedemptionPoint = cost,
                BalancePoint = m.TotalAvailablePoint, ReferenceKeyID = v.ID, TransDate = DateTime.Now, CreationDate = DateTime.Now,
                TransactionDescription = "Redeemed " + v.Description
            });
            for (var i = 0; i < qty; i++)
            {
                v.LastNumber = (v.LastNumber ?? 0) + 1;
                var byRange = v.ValidityType == (int)VoucherMasterEnum.ValidityType.ValidDateRange;
                c.Vouchers.Add(new VoucherList
                {
                    ID = NextId(c.Vouchers.Select(x => x.ID)), MemberID = m.ID, VoucherMasterID = v.ID,
                    VoucherCode = v.Prefix + v.LastNumber.Value.ToString().PadLeft(v.VoucherCodeLength ?? 6, '0'),
                    ValidFromDate = byRange ? v.ValidFromDate : DateTime.Now,
                    ValidToDate = byRange ? v.ValidToDate : DateTime.Today.AddDays((v.ValidForDay ?? 30) + 1).AddSeconds(-1),
                    CreationDate = DateTime.Now
                });
            }
            return Results.Text("Success");
        });
        api.MapGet("VoucherMasterOption/getListByVoucherMasterID", (int companyID, int voucherMasterID) =>
            Co(companyID).VoucherMasterOptions.Where(o => o.VoucherMasterID == voucherMasterID).OrderBy(o => o.SeqNo).ToList());
        api.MapGet("VoucherMasterOption/getAllImageUrlList", (int companyID) =>
            Co(companyID).VoucherMasterOptions.Where(o => o.Type == (short)VoucherMasterOptionTypeEnum.ImageUrl).ToList());
        // Active: unused vouchers (campaigns apart), in or out of their dates: the app sorts them into its Active
        // and Expired tabs by date. Ongoing: unused campaign vouchers not yet ended.
        api.MapGet("voucherList/GetActiveListByMemberID", (int companyID, int memberID) => Vouchers(Co(companyID), memberID,
            (v, master) => master.Type != (int)VoucherMasterEnum.Type.ForMemberAppsCampaign));
        api.MapGet("voucherList/GetOngoingListByMemberID", (int companyID, int memberID) => Vouchers(Co(companyID), memberID,
            (v, master) => master.Type == (int)VoucherMasterEnum.Type.ForMemberAppsCampaign && !(v.ValidToDate < DateTime.Now)));

        // Outlets, lists, staff, SMS, app version, home slider
        api.MapGet("warehouse", (int companyID) => Co(companyID).Warehouses.Where(w => w.IsActive && !w.IsDeleted).ToList());
        api.MapGet("warehouse/GetByID", (int companyID, int id) => Answer(Outlet(Co(companyID), id)));
        api.MapGet("subMaster/GetListByType", (int companyID, int subMasterType) =>
            Co(companyID).SubMasters.Where(s => s.Type == subMasterType && !s.IsDeleted).OrderBy(s => s.SeqNo).ToList());
        api.MapPost("user/login", (int companyID, UserPost post) =>
            Co(companyID).Users.FirstOrDefault(u => u.UserCode == post.userCode && u.Password == post.password) is { } u
                ? Results.Ok(Clone<UserInfo>(u)) : Results.Unauthorized());
        // The app makes the OTP itself (userOTP) and checks what is typed against it, so the SMS carries that OTP.
        api.MapPost("otp/SMSVerification", (int companyID, UserPost post) =>
        {
            if (string.IsNullOrEmpty(post.userPhone) || !DataFormat.IsMobilePhoneNumber(post.userPhone)) return Results.BadRequest();
            var otp = string.IsNullOrEmpty(post.userOTP) ? RandomNumberGenerator.GetInt32(1000, 10000).ToString() : post.userOTP;
            Console.WriteLine($"SMS to {post.userPhone}: {otp}");
            Co(companyID).SmsSent[post.userPhone] = otp;
            return Results.Text("Sent");
        });
        api.MapPost("CompanyMaster/GetAppsVersion/{company:int}/{type}", (int company, string type) =>
            Co(company).AppVersions.TryGetValue(type, out var version) ? Results.Text(version) : Results.NotFound());
        api.MapGet("BookingHomeSlider/GetList", (int companyID) =>
            Co(companyID).Sliders.Where(s => s.IsDeleted != true).OrderBy(s => s.DisplaySeqNo).ToList());

        // Room booking
        api.MapGet("booking/GetBookingSummaryListByMemberID", (int companyID, int memberID) =>
            Co(companyID).Bookings.Where(b => b.MemberID == memberID).OrderByDescending(b => b.CheckInDateTime).ToList());
        api.MapGet("booking/GetByBookingNo", (int companyID, string bookingNo) => Answer(Co(companyID).Bookings.FirstOrDefault(b => b.BookingNo == bookingNo)));
        // Start times every 30 minutes, later than now, where a room for the party is free for its shortest menu before closing.
        api.MapGet("booking/GetBookingTimeSlotListByWarehousePaxDate", (int companyID, int warehouseID, int totalPax, DateTime date) =>
        {
            var c = Co(companyID);
            if (Outlet(c, warehouseID) is not { } w) return Results.NotFound();
            var slots = new List<string>();
            if (!w.IsActiveForBooking || totalPax > (w.MaxPaxForBooking ?? int.MaxValue)) return Results.Ok(slots);
            var (open, close) = Hours(w, date);
            for (var t = open; t < close; t = t.AddMinutes(30))
                if (t > DateTime.Now && c.RoomTypes.Any(r => Fits(r, totalPax) && t.AddMinutes(Shortest(r)) <= close && FreeRooms(c, w.ID, r, t, Shortest(r)).Any()))
                    slots.Add(t.ToString("HH:mm"));
            return Results.Ok(slots);
        });
        api.MapPost("booking/hourmenu", (int companyID, BookingDataInputPost post) =>
        {
            var c = Co(companyID);
            if (Outlet(c, post.WarehouseID) is not { } w) return Results.NotFound();
            var close = Hours(w, post.CheckInDateTime).close;
            var list = new List<BookingRoomTypeMenu>();
            foreach (var r in c.RoomTypes.Where(r => w.IsActiveForBooking && Fits(r, post.TotalPax)))
            {
                var free = FreeRooms(c, w.ID, r, post.CheckInDateTime, Shortest(r)).Count();
                if (free == 0) continue;
                var menu = Clone<BookingRoomTypeMenu>(r);
                (menu.AvailableRoom, menu.WarehouseName, menu.IsDefaultSelected) = (free, w.Name, list.Count == 0);
                foreach (var h in menu.HourMenuList)
                {
                    h.AmountIncludeTaxAndServiceCharge = Charges(w, h.SellingPrice).total;
                    h.HasOverBusinessHour = post.CheckInDateTime.AddMinutes(h.RoomSingMinute) > close;
                }
                list.Add(menu);
            }
            return Results.Ok(list);
        });
        // A new booking stays unpaid: the payment gateway that would mark it OnBooking (2000) is not part of this stand-in.
        api.MapPost("booking/PostBooking", (int companyID, BookingAddNewPost post) =>
        {
            var c = Co(companyID);
            var r = c.RoomTypes.FirstOrDefault(r => r.SubmasterId == post.SubmasterID);
            var h = r?.HourMenuList.FirstOrDefault(h => h.StockMasterUOMID == post.StockMasterUOMID);
            if (Outlet(c, post.WarehouseID) is not { } w || Member(c, m => m.ID == post.MemberID) is not { } m || r is null || h is null)
                return Results.NotFound();
            var (open, close) = Hours(w, post.CheckInDateTime);
            if (!w.IsActiveForBooking || !Fits(r, post.TotalPax) || post.CheckInDateTime < open || post.CheckInDateTime >= close)
                return Refuse(400, "This room cannot be booked for that party or time.");
            var room = FreeRooms(c, w.ID, r, post.CheckInDateTime, h.RoomSingMinute).FirstOrDefault();
            if (room == 0) return Refuse(409, "No room is free at that time.");
            var (service, tax, total) = Charges(w, h.SellingPrice);
            var id = NextId(c.Bookings.Select(b => b.ID));
            var booking = new BookingSummaryView
            {
                ID = id, BookingNo = $"BK{id:D6}", WarehouseID = w.ID, WarehouseName = w.Name, WarehouseShortName = w.ShortName,
                RoomTypeDesc = r.Description, POSTableMasterID = room, POSTableMasterCode = "R" + room,
                MemberID = m.ID, MemberName = m.Name, MemberPhoneNo = m.Phone, MemberEmailAddress = m.EmailAddress, PhoneNo = m.Phone,
                DocumentStatusID = (int)DocumentStatusEnum.Unpaid, DocumentStatusDesc = "Unpaid", DocumentTypeDesc = "Room Booking",
                CreationDate = DateTime.Now, BookingDateTime = DateTime.Now, CheckInDateTime = post.CheckInDateTime,
                CheckOutDateTime = post.CheckInDateTime.AddMinutes(h.RoomSingMinute), TotalPax = post.TotalPax, TotalMinutes = h.RoomSingMinute,
                ServiceChargeRate = w.DefaultServiceChargeRate, ServiceChargeAmt = service, TaxRate = w.DefaultTaxRate, TotalTaxAmt = tax,
                TotalAmtExcludeTax = h.SellingPrice + service, TotalAmt = total, TotalDiscountAmt = 0, TotalNetPaidAmt = 0, PaymentStatus = 0,
                CreatedSourceType = 1, Remarks = post.Remarks,
                ListBookingDTLView = new() { new BookingDTLView { ID = 1, StockMasterUOMID = h.StockMasterUOMID, Description = r.Description + " - " + h.MenuCaption, UnitPrice = h.SellingPrice, Qty = 1, TotalAmt = h.SellingPrice } }
            };
            c.Bookings.Add(booking);
            return Results.Ok(booking);
        });

        // Service and warranty cases
        api.MapGet("serviceAndWarranty/getByDocumentNo", (int companyID, string documentNo) => Answer(Case(Co(companyID), 0, documentNo)));
        api.MapGet("serviceAndWarranty/getByID", (int companyID, int id) => Answer(Case(Co(companyID), id, null)));
        api.MapPost("serviceAndWarranty/UpdateRemarks", (int companyID, StdApiPost post) => Remark(Co(companyID), post, (s, text) => s.Remarks = text));
        api.MapPost("serviceAndWarranty/AdminRemarks", (int companyID, StdApiPost post) => Remark(Co(companyID), post, (s, text) => s.AdminRemarks = text));
    }

    static Company Co(int companyID) => Store.Companies[companyID];
    static IResult Answer(object? value) => value is null ? Results.NotFound() : Results.Ok(value);
    static IResult Refuse(int status, string message) => Results.Text(message, "text/plain", null, status);
    static int NextId(IEnumerable<int> ids) => ids.DefaultIfEmpty().Max() + 1;
    static T Clone<T>(object value) => JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(value, value.GetType(), Json), Json)!;

    // Removed members (TerminationDate set) are gone for every call.
    static MemberInfo? Member(Company c, Func<MemberInfo, bool> match) => c.Members.FirstOrDefault(m => m.TerminationDate == null && match(m));
    static MemberInfo? Public(MemberInfo? m)
    {
        if (m is null) return null;
        var copy = Clone<MemberInfo>(m);
        copy.Password = copy.OriginalPassword = null;
        return copy;
    }

    static bool Redeemable(VoucherMasterInfo v) =>
        v.Type == (int)VoucherMasterEnum.Type.ForMemberAppsRedemption && v.IsActive && v.IsDeleted != true &&
        (v.ValidityType == (int)VoucherMasterEnum.ValidityType.ValidForDay || (v.ValidFromDate <= DateTime.Now && DateTime.Now <= v.ValidToDate));

    static List<VoucherListView> Vouchers(Company c, int memberID, Func<VoucherList, VoucherMasterInfo, bool> keep) =>
        (from v in c.Vouchers
         where v.MemberID == memberID && v.Status == 0
         join master in c.VoucherMasters on v.VoucherMasterID equals master.ID
         where keep(v, master)
         let member = c.Members.FirstOrDefault(m => m.ID == memberID)
         select With(Clone<VoucherListView>(v), view =>
         {
             (view.Value, view.ValueType, view.Description, view.StatusDescription) = (master.Value, master.ValueType, master.Description, v.ValidToDate < DateTime.Now ? "Expired" : "Active");
             (view.TermAndConditions, view.BrandName, view.VoucherDescription) = (master.TermAndConditions, master.BrandName, master.VoucherDescription);
             view.VoucherMasterImageURL = master.VoucherMasterImageURL;
             view.MemberCodeName = member?.Code + " - " + member?.Name;
         })).ToList();

    static T With<T>(T value, Action<T> set) { set(value); return value; }

    static Warehouse? Outlet(Company c, int id) => c.Warehouses.FirstOrDefault(w => w.ID == id && w.IsActive && !w.IsDeleted);
    static (DateTime open, DateTime close) Hours(Warehouse w, DateTime day) =>
        (day.Date + (w.BusinessHoursFrom ?? TimeSpan.Zero), day.Date + (w.BusinessHoursTo ?? TimeSpan.FromDays(1)));
    static bool Fits(BookingRoomTypeMenu r, int? pax) => pax is null || (r.MinPax <= pax && pax <= r.MaxPax);
    static int Shortest(BookingRoomTypeMenu r) => r.HourMenuList.Min(h => h.RoomSingMinute);
    static IEnumerable<int> FreeRooms(Company c, int warehouseID, BookingRoomTypeMenu r, DateTime from, int minutes)
    {
        var to = from.AddMinutes(minutes);
        var taken = c.Bookings.Where(b => b.WarehouseID == warehouseID && Holding.Contains(b.DocumentStatusID) && b.CheckInDateTime < to && from < b.CheckOutDateTime)
            .Select(b => b.POSTableMasterID).ToList();
        return r.PostTableMasterList.Except(taken);
    }
    // Rates are percentages: service charge on the price, tax on price plus service charge.
    static (decimal service, decimal tax, decimal total) Charges(Warehouse w, decimal price)
    {
        var service = Math.Round(price * (w.DefaultServiceChargeRate ?? 0) / 100, 2);
        var tax = Math.Round((price + service) * (w.DefaultTaxRate ?? 0) / 100, 2);
        return (service, tax, price + service + tax);
    }

    static ServiceAndWarranty? Case(Company c, int id, string? documentNo) =>
        c.ServiceCases.FirstOrDefault(s => !s.IsDeleted && (id != 0 ? s.ID == id : s.DocumentNo == documentNo));
    static IResult Remark(Company c, StdApiPost post, Action<ServiceAndWarranty, string?> set)
    {
        if (Case(c, post.ID, post.DocumentNo) is not { } s) return Results.NotFound();
        set(s, post.Remarks);
        s.LastUpdateDate = DateTime.Now;
        return Results.Ok(s);
    }
}
