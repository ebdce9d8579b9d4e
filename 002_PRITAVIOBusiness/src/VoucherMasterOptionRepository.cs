/*
 * Returns voucher option lists from the API: either the options of one voucher master or the
 * company's image URL list.
 */
using PritaVio.ApiClient;
using PritaVio.Common;
using PritaVio.Models;

namespace PritaVio.Business;

public class VoucherMasterOptionRepository
{   
    public async Task<List<VoucherMasterOption>> GetListByVoucherMasterIDAPI(int id)
    {
        var apiClient = new ApiClient<VoucherMasterOption>(GlobalVariable.APIURI);
        return await apiClient.GetList("VoucherMasterOption/getListByVoucherMasterID?CompanyID=" + GlobalVariable.CompanyID + "&voucherMasterID=" + id);
    }
    public async Task<List<VoucherMasterOption>> GetAllImageUrlList()
    {
        var apiClient = new ApiClient<VoucherMasterOption>(GlobalVariable.APIURI);
        // No voucher master ID is passed here. Only the company ID narrows the request.
        return await apiClient.GetList($"VoucherMasterOption/getAllImageUrlList?CompanyID={GlobalVariable.CompanyID}");
    }
}
