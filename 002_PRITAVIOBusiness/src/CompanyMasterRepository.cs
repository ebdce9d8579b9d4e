/*
 * Posts an empty body to a path that carries the company ID and ntype as path segments, and
 * returns the API's string reply as the apps version.
 */
using PritaVio.ApiClient;
using PritaVio.Common;
using PritaVio.Models;

namespace PritaVio.Business;

public class CompanyMasterRepository
{
    public async Task<string> GetAppsVersion(int ntype)
    {
        var apiClient = new ApiClient<string>(GlobalVariable.APIURI);
        var query = "CompanyMaster/GetAppsVersion/" + GlobalVariable.CompanyID.ToString() + "/" + ntype;
        return await apiClient.PostAsync<string, string>(query, "");
    }
}
