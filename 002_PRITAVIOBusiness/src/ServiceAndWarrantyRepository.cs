/*
 * Reads service and warranty records by document number or by ID, and posts remark updates. Each
 * call uses a new ApiClient built from GlobalVariable.APIURI, with GlobalVariable.CompanyID in
 * every query. The readers may return null, while the two remark methods reduce the reply to true
 * or false.
 */
using PritaVio.ApiClient;
using PritaVio.Common;
using PritaVio.Models;

namespace PritaVio.Business;

public class ServiceAndWarrantyRepository
{
    public async Task<ServiceAndWarranty?> getByDocumentNo(string documentNo)
    {
        var apiClient = new ApiClient<ServiceAndWarranty>(GlobalVariable.APIURI);
        return await apiClient.Get($"serviceAndWarranty/getByDocumentNo?CompanyID={GlobalVariable.CompanyID}&documentNo={documentNo}");
    }
    public async Task<ServiceAndWarranty?> getByID(int id)
    {
        var apiClient = new ApiClient<ServiceAndWarranty>(GlobalVariable.APIURI);
        return await apiClient.Get($"serviceAndWarranty/getByID?CompanyID={GlobalVariable.CompanyID}&id={id}");
    }
    public async Task<bool> POSTServiceUpdateRemark(StdApiPost stdApiPost)
    {
        // Any exception from building the client or posting is caught and reported as false, the
        // same as a null reply. The caller therefore cannot tell a failed request from an empty
        // response.
        try
        {
            var apiClient = new ApiClient<StdApiPost>(GlobalVariable.APIURI);
            var query = $"serviceAndWarranty/UpdateRemarks?CompanyID={GlobalVariable.CompanyID}";
            var response = await apiClient.PostAsync<StdApiPost, ServiceAndWarranty>(query, stdApiPost);
            return response != null;
        }
        catch (Exception)
        {
            return false;
        }
    }
    public async Task<bool> POSTServiceUpdateAdminRemarks(StdApiPost stdApiPost)
    {
        try
        {
            var apiClient = new ApiClient<StdApiPost>(GlobalVariable.APIURI);
            var query = $"serviceAndWarranty/AdminRemarks?CompanyID={GlobalVariable.CompanyID}";
            // This uses the same body, reply type and error handling as POSTServiceUpdateRemark;
            // only the endpoint differs.
            var response = await apiClient.PostAsync<StdApiPost, ServiceAndWarranty>(query, stdApiPost);
            return response != null;
        }
        catch (Exception)
        {
            return false;
        }
    }
}
