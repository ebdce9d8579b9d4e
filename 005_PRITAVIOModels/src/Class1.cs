#if ANDROID
using _Microsoft.Android.Resource.Designer;
#endif

namespace PRITAVIO.Models
{
    /// <summary>
    /// Empty placeholder type with only a parameterless constructor and no members.
    /// </summary>
    public class PlatformClass1
    {
        public PlatformClass1()
        {
        }
    }
#if ANDROID
    /// <summary>
    /// Derives from the generated Android resource designer class and adds no members of its own.
    /// </summary>
    public class Resource : _Microsoft.Android.Resource.Designer.Resource
    {
        public Resource()
        {
        }
    }
#endif	
}

namespace PritaVio.Models
{
    /// <summary>
    /// Empty placeholder type in the shared Models namespace.
    /// </summary>
    public class Class1
    {
        public Class1()
        {
        }
    }
}
