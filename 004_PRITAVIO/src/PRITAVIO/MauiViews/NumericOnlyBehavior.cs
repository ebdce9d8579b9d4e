/*
 * Declares an internal class with no members, visible only within this assembly.
 */
namespace PRITAVIO.MauiViews
{
    internal class NumericOnlyBehavior
    {
    }
}
