namespace PRITAVIO.Business;

public class Resource : _Microsoft.Android.Resource.Designer.Resource
{
}
