// Stand-in for the back-office REST API: the in-memory store, loaded from PritaVioApi.seed.json.
using System.Text.Json;
using PritaVio.Models;

namespace PritaVioApi;

/// <summary>All data, per company ID; every record of a Company belongs to that company.</summary>
public class Store
{
    public Dictionary<int, Company> Companies { get; set; } = new();

    public static Store Load(string path) =>
        JsonSerializer.Deserialize<Store>(File.ReadAllText(path), ApiServer.Json)!;
}

public class Company
{
    /// <summary>App version per app type, e.g. "1" -> "2.9.4".</summary>
    public Dictionary<string, string> AppVersions { get; set; } = new();
    public List<Warehouse> Warehouses { get; set; } = new();
    public List<MemberInfo> Members { get; set; } = new();
    public List<MemberTransView> PointHistory { get; set; } = new();
    public List<Sale> Sales { get; set; } = new();
    public List<VoucherMasterInfo> VoucherMasters { get; set; } = new();
    public List<VoucherMasterOption> VoucherMasterOptions { get; set; } = new();
    public List<VoucherList> Vouchers { get; set; } = new();
    /// <summary>Room types offered by every outlet open for booking; PostTableMasterList holds the room IDs.</summary>
    public List<BookingRoomTypeMenu> RoomTypes { get; set; } = new();
    public List<BookingSummaryView> Bookings { get; set; } = new();
    public List<SubMaster> SubMasters { get; set; } = new();
    public List<StaffUser> Users { get; set; } = new();
    public List<ServiceAndWarranty> ServiceCases { get; set; } = new();
    public List<BookingHomeSliderView> Sliders { get; set; } = new();
    /// <summary>The last SMS code sent to each phone, as the gateway would record it.</summary>
    public Dictionary<string, string> SmsSent { get; set; } = new();
}

/// <summary>A sales document line of a member.</summary>
public class Sale : StdDocumentHeaderAndDTLInfo
{
    public int MemberID { get; set; }
}

public class StaffUser : UserInfo
{
    public string Password { get; set; } = "";
}
