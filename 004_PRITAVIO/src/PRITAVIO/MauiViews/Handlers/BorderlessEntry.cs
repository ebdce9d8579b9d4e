namespace PritaVio.MauiViews.Handlers;

/// <summary>
/// An Entry that a platform draws without its underline or border.
/// </summary>
public class BorderlessEntry : Entry
{
}

/// <summary>
/// An Editor that a platform draws without its underline or border.
/// </summary>
public class BorderlessEditor : Editor
{
}
