/*
 * Declares an empty public class with no members in this namespace.
 */
namespace PritaVio.MauiViews
{
    public class Class1
    {
    }
}
