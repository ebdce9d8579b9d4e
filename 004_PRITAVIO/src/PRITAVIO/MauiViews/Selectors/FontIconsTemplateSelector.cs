/*
 * Picks a list-item template from the item's font family name, with one settable template for each
 * family. A family without a case of its own falls through to the MaterialDesign template. An item
 * that is not a FontIcon makes the cast throw.
 */
using Microsoft.Maui.Controls;
using PritaVio.MauiViews.FontIcons;

namespace PritaVio.MauiViews.Selectors;

public class FontIconsTemplateSelector : DataTemplateSelector
{
	public DataTemplate FaBrands { get; set; }
	public DataTemplate FaPro { get; set; }
	public DataTemplate FaRegular { get; set; }
	public DataTemplate IonIcons { get; set; }
	public DataTemplate LineAwesome { get; set; }
	public DataTemplate MaterialDesign { get; set; }

	// The page has no template of its own for MaterialDesign2: it shares MaterialDesign's.
	protected override DataTemplate OnSelectTemplate(object item, BindableObject container) =>
		((FontIcon)item).FontFamily switch
		{
			"FaBrands" => FaBrands,
			"FaPro" => FaPro,
			"FaRegular" => FaRegular,
			"IonIcons" => IonIcons,
			"LineAwesome" => LineAwesome,
			_ => MaterialDesign,
		};
}
