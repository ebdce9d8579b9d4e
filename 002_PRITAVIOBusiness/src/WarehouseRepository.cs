/*
 * Fetches all of the company's warehouses, or one warehouse by ID, from the API, creating a new
 * client for each call.
 */
using PritaVio.ApiClient;
using PritaVio.Common;
using PritaVio.Models;

namespace PritaVio.Business;

public class WarehouseRepository
{
    public async Task<List<Warehouse>> GetListByAPI()
    {
        var apiClient = new ApiClient<Warehouse>(GlobalVariable.APIURI);
        return await apiClient.GetList("warehouse?CompanyID=" + GlobalVariable.CompanyID);
    }
    public async Task<Warehouse> GetByIDByAPI(int id)
    {
        var apiClient = new ApiClient<Warehouse>(GlobalVariable.APIURI);
        // The ID is sent as a query parameter named id, next to the company ID.
        return await apiClient.Get("warehouse/GetByID?CompanyID=" + GlobalVariable.CompanyID + "&id=" + id.ToString());
    }
}
