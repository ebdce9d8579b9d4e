using System.ComponentModel;
using System.Runtime.CompilerServices;
#if ANDROID
using Android.App;
using Android.Widget;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Color = Microsoft.Maui.Graphics.Color;

#endif

namespace PRITAVIO.MauiViews
{
    public class PlatformClass1
    {
    }
#if ANDROID
    public class Resource : global::_Microsoft.Android.Resource.Designer.Resource{
    }
#endif
}
