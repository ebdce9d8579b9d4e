/*
 * Internal class in the Android platform namespace; it holds no fields or logic, only an empty
 * parameterless constructor.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Microsoft.Maui.Handlers;
using AlertDialog = Android.App.AlertDialog;
using Button = Android.Widget.Button;
using Color = Android.Graphics.Color;
using Toolbar = Android.Widget.Toolbar;

namespace LORDATRO.Platforms.Android
{
    internal class CustomNavigationRenderer
    {
        public CustomNavigationRenderer() { }
    }
}
