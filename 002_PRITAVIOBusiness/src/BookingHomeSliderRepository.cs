/*
 * Fetches the slider entries for the booking home screen as a list from the API's GetList endpoint
 * for the configured company.
 */
using PritaVio.ApiClient;
using PritaVio.Common;
using PritaVio.Models;

namespace PritaVio.Business;

public class BookingHomeSliderRepository
{
    public async Task<List<BookingHomeSliderView>> GetListByAPI()
    {
        var apiClient = new ApiClient<BookingHomeSliderView>(GlobalVariable.APIURI);
        var query = $"BookingHomeSlider/GetList?CompanyID={GlobalVariable.CompanyID}";
        return await apiClient.GetList(query);
    }
}
