// Stand-in for the Mopups library: where a popup comes from or goes to.
namespace Mopups.Enums;

public enum MoveAnimationOptions
{
    Center,
    Bottom
}
