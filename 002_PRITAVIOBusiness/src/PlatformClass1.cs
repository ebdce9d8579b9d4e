namespace PRITAVIO.Business;

/// <summary>
/// Empty class with no members, in the PRITAVIO.Business namespace.
/// </summary>
public class PlatformClass1
{
}
