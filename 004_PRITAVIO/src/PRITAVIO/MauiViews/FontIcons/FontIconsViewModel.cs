using CommunityToolkit.Mvvm.ComponentModel;

namespace PritaVio.MauiViews.FontIcons;

public record FontIcon(string Name, string Glyph, string FontFamily);

public class FontIconGroup(string groupName, IEnumerable<FontIcon> icons) : List<FontIcon>(icons)
{
	public string GroupName { get; } = groupName;
}

public partial class FontIconsViewModel : ObservableObject
{
	// The glyphs this repo's XAML uses, by font family; each icon is named by its code.
	static readonly Dictionary<string, string[]> Glyphs = new()
	{
		["IonIcons"] = ["F117", "F125", "F134", "F144", "F2AB", "F2C7", "F2D2", "F2D7", "F2EB", "F316", "F344", "F368", "F36B", "F37E", "F38F", "F41A", "F4B2"],
		["MaterialDesign"] = ["E425", "E7FB", "E834", "E88A", "E916"],
		["MaterialDesign2"] = ["F004", "F0C0", "F110", "F129", "F15F", "F1C0", "F1C8", "F1EE", "F294", "F2DC", "F343", "F3F2"],
	};

	[ObservableProperty]
	private int totalIcon;

	[ObservableProperty]
	private int totalFont;

	[ObservableProperty]
	private List<FontIconGroup> fontIconGroup;

	public FontIconsViewModel() => Search(null);

	/// <summary>
	/// Keeps the icons whose name (code) contains the text or whose glyph is the text; fonts left empty are dropped.
	/// </summary>
	public void Search(string? text)
	{
		FontIconGroup = Glyphs
			.Select(font => new FontIconGroup(font.Key, font.Value
				.Select(code => new FontIcon(code, ((char)Convert.ToInt32(code, 16)).ToString(), font.Key))
				.Where(icon => string.IsNullOrWhiteSpace(text) || icon.Name.Contains(text.Trim(), StringComparison.OrdinalIgnoreCase) || icon.Glyph == text)))
			.Where(group => group.Count > 0)
			.ToList();
		TotalIcon = FontIconGroup.Sum(group => group.Count);
		TotalFont = FontIconGroup.Count;
	}
}
