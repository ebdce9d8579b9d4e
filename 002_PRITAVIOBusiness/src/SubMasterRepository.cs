/*
 * Loads sub-master entries of one type, sending the enum's integer value. An empty list is
 * returned instead of null when the API gives nothing back.
 */
using PritaVio.ApiClient;
using PritaVio.Common;
using PritaVio.Models;

namespace PritaVio.Business;

public class SubMasterRepository
{
    public async Task<List<SubMaster>> GetListByTypeAPI(SubMasterType subMasterType)
    {
        var apiClient = new ApiClient<SubMaster>(GlobalVariable.APIURI);
        var result = await apiClient.GetList("subMaster/GetListByType?CompanyID=" + GlobalVariable.CompanyID + "&subMasterType=" + (int)subMasterType);
        return result ?? new List<SubMaster>();
    }
}
