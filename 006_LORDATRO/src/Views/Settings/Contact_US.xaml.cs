using PritaVio.Business;

namespace LORDATRO.Views.Settings;

/// <summary>
/// The company's contact lines: each outlet's phone and e-mail.
/// </summary>
public partial class Contact_US : ContentPage
{
    private WarehouseRepository _warehouseRepository = new WarehouseRepository();

    public Contact_US()
    {
        InitializeComponent();
        ShowContacts();
    }

    private async void ShowContacts()
    {
        contactList.ItemsSource = await _warehouseRepository.GetListByAPI();
    }
}
