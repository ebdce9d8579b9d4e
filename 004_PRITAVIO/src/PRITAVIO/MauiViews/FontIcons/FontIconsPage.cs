/*
 * Builds the font-icon browser page. The constructor sets up the components and binds a fresh
 * FontIconsViewModel, and each change of the search text calls Search on that view model.
 * TemplateLoader makes list cells in code: an item cell is a horizontal row with a glyph label in
 * the item's own font family, followed by the name label. dp through dv inherit that item cell
 * unchanged, while dw makes a one-label row showing a group's name.
 */
#pragma warning disable CS8981 // the generated code names its template loaders dp…dw
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace PritaVio.MauiViews.FontIcons;

// The page's XAML is lost; FontIconsPage.xaml.cs keeps only its generated InitializeComponent.
// This part supplies the members that code names. The template bodies are lost too, so each
// loader builds a plain cell: the glyph in the item's font and its name.
public partial class FontIconsPage
{
	ListView iconsListView;

	public FontIconsPage()
	{
		InitializeComponent();
		// Handle_TextChanged casts BindingContext back to FontIconsViewModel, so replacing it with
		// an object of another type would throw on the first keystroke.
		BindingContext = new FontIconsViewModel();
	}

	void Handle_TextChanged(object sender, TextChangedEventArgs e) =>
		((FontIconsViewModel)BindingContext).Search(e.NewTextValue);

	class TemplateLoader
	{
		public NameScope?
			_scope0, _scope1, _scope2, _scope3, _scope4, _scope5, _scope6, _scope7, _scope8, _scope9, _scope10, _scope11, _scope12, _scope13, _scope14, _scope15,
			_scope16, _scope17, _scope18, _scope19, _scope20, _scope21, _scope22, _scope23, _scope24, _scope25, _scope26, _scope27, _scope28, _scope29, _scope30, _scope31,
			_scope32, _scope33, _scope34, _scope35, _scope36, _scope37, _scope38, _scope39, _scope40, _scope41, _scope42, _scope43, _scope44, _scope45, _scope46, _scope47,
			_scope48, _scope49, _scope50, _scope51, _scope52, _scope53, _scope54, _scope55, _scope56, _scope57, _scope58, _scope59, _scope60, _scope61, _scope62, _scope63,
			_scope64, _scope65, _scope66, _scope67, _scope68, _scope69, _scope70, _scope71, _scope72, _scope73, _scope74, _scope75, _scope76, _scope77, _scope78, _scope79,
			_scope80, _scope81, _scope82, _scope83, _scope84, _scope85, _scope86, _scope87, _scope88, _scope89, _scope90, _scope91, _scope92, _scope93, _scope94, _scope95,
			_scope96, _scope97, _scope98, _scope99, _scope100, _scope101, _scope102, _scope103, _scope104, _scope105, _scope106, _scope107, _scope108, _scope109, _scope110, _scope111;
		public object[] parentValues;
		public FontIconsPage root;

		public virtual object LoadDataTemplate()
		{
			// Bound gives the glyph the RegularFont family; the FontFamily binding set below
			// replaces that with the item's own family once a context is present.
			var glyph = Bound(nameof(FontIcon.Glyph));
			glyph.FontSize = 24;
			glyph.WidthRequest = 40;
			glyph.SetBinding(Label.FontFamilyProperty, nameof(FontIcon.FontFamily));
			return Cell(glyph, Bound(nameof(FontIcon.Name)));
		}

		protected static Label Bound(string path)
		{
			// Every label binds Text to the path on the cell's binding context, which is the list
			// item.
			var label = new Label { FontFamily = "RegularFont", VerticalOptions = LayoutOptions.Center };
			label.SetBinding(Label.TextProperty, path);
			return label;
		}

		protected static ViewCell Cell(params View[] views)
		{
			// 20 units of padding left and right, 5 above and below, and 15 between the glyph and
			// the name.
			var row = new HorizontalStackLayout { Padding = new Thickness(20, 5), Spacing = 15 };
			foreach (var view in views)
				row.Add(view);
			return new ViewCell { View = row };
		}
	}

	class dp : TemplateLoader { }
	class dq : TemplateLoader { }
	class dr : TemplateLoader { }
	class ds : TemplateLoader { }
	class dt : TemplateLoader { }
	class du : TemplateLoader { }
	class dv : TemplateLoader { }

	// group header
	class dw : TemplateLoader
	{
		/// <summary>
		/// The row binds GroupName, so its context must be a FontIconGroup.
		/// </summary>
		public override object LoadDataTemplate() => Cell(Bound(nameof(FontIconGroup.GroupName)));
	}
}
