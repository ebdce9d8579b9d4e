// Stand-in for SkiaSharp.Extended.UI: a Lottie animation view that keeps its settings and draws nothing.
namespace SkiaSharp.Extended.UI.Controls;

public enum SKLottieRepeatMode
{
    Restart
}

public class SKLottieView : View
{
    /// <summary>The animation file's name, e.g. "baby2.json".</summary>
    public string? Source { get; set; }

    /// <summary>-1 repeats for ever.</summary>
    public int RepeatCount { get; set; }

    public SKLottieRepeatMode RepeatMode { get; set; }
}
