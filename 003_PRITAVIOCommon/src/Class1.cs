namespace PRITAVIO.Common
{
    /// <summary>
    /// Empty placeholder types.
    /// </summary>
    public class Class1
    {
    }

    public class PlatformClass1
    {
    }

#if ANDROID
    /// <summary>
    /// Exposes the Android-generated resource designer within this namespace. C# is case-sensitive,
    /// so PRITAVIO.Common is a separate namespace from PritaVio.Common.
    /// </summary>
    public class Resource : global::_Microsoft.Android.Resource.Designer.Resource
    {
    }
#endif
}
