/*
 * Builds the font icon page: a search bar, bound icon and font totals, and a grouped list whose
 * rows come from a template selector.
 */
#pragma warning disable
namespace PritaVio.MauiViews.FontIcons;

public partial class FontIconsPage : global::Microsoft.Maui.Controls.ContentPage
{
	/// <summary>
	/// Order matters here: the six templates must be added to Resources before the selector reads
	/// them, and the selector before the list view's ItemTemplate reads it.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
	[global::System.Diagnostics.CodeAnalysis.MemberNotNull("iconsListView")]
	private void InitializeComponent()
	{
		var nameScope = (global::Microsoft.Maui.Controls.Internals.NameScope)global::Microsoft.Maui.Controls.Internals.NameScope.GetNameScope(this) ?? new global::Microsoft.Maui.Controls.Internals.NameScope();
		global::Microsoft.Maui.Controls.Internals.NameScope.
		       SetNameScope(this, nameScope);
		var listView =
			new global::Microsoft.Maui.Controls.ListView();
		((global::Microsoft.Maui.Controls.Internals.INameScope)nameScope).RegisterName("iconsListView", listView);
		if(listView.StyleId == null)
		{
			listView.StyleId = "iconsListView";
		}
		iconsListView = listView;
		this.SetDynamicResource(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, "BasePageColor");
		var dt = new global::Microsoft.Maui.Controls.DataTemplate();
		dt.LoadTemplate = 
			new global::PritaVio.MauiViews.FontIcons.FontIconsPage.dp
			{
				_scope0 = nameScope,
				_scope1 = nameScope,
				_scope2 = nameScope,
				_scope3 = nameScope,
				_scope4 = nameScope,
				_scope5 = nameScope,
				_scope6 = nameScope,
				_scope7 = nameScope,
				_scope8 = nameScope,
				_scope9 = nameScope,
				_scope10 = nameScope,
				_scope11 = nameScope,
				_scope12 = nameScope,
				_scope13 = nameScope,
				_scope14 = nameScope,
				_scope15 = nameScope,
				_scope16 = nameScope,
				_scope17 = nameScope,
				_scope18 = nameScope,
				_scope19 = nameScope,
				_scope20 = nameScope,
				_scope21 = nameScope,
				_scope22 = nameScope,
				_scope23 = nameScope,
				_scope24 = nameScope,
				_scope25 = nameScope,
				_scope26 = nameScope,
				_scope27 = nameScope,
				_scope28 = nameScope,
				_scope29 = nameScope,
				_scope30 = nameScope,
				_scope31 = nameScope,
				_scope32 = nameScope,
				_scope33 = nameScope,
				_scope34 = nameScope,
				_scope35 = nameScope,
				_scope36 = nameScope,
				_scope37 = nameScope,
				_scope38 = nameScope,
				_scope39 = nameScope,
				_scope40 = nameScope,
				_scope41 = nameScope,
				_scope42 = nameScope,
				_scope43 = nameScope,
				_scope44 = nameScope,
				_scope45 = nameScope,
				_scope46 = nameScope,
				_scope47 = nameScope,
				_scope48 = nameScope,
				_scope49 = nameScope,
				_scope50 = nameScope,
				_scope51 = nameScope,
				_scope52 = nameScope,
				_scope53 = nameScope,
				_scope54 = nameScope,
				_scope55 = nameScope,
				_scope56 = nameScope,
				_scope57 = nameScope,
				_scope58 = nameScope,
				_scope59 = nameScope,
				_scope60 = nameScope,
				_scope61 = nameScope,
				_scope62 = nameScope,
				_scope63 = nameScope,
				_scope64 = nameScope,
				_scope65 = nameScope,
				_scope66 = nameScope,
				_scope67 = nameScope,
				_scope68 = nameScope,
				_scope69 = nameScope,
				_scope70 = nameScope,
				_scope71 = nameScope,
				_scope72 = nameScope,
				_scope73 = nameScope,
				_scope74 = nameScope,
				_scope75 = nameScope,
				_scope76 = nameScope,
				_scope77 = nameScope,
				_scope78 = nameScope,
				_scope79 = nameScope,
				_scope80 = nameScope,
				_scope81 = nameScope,
				_scope82 = nameScope,
				_scope83 = nameScope,
				_scope84 = nameScope,
				_scope85 = nameScope,
				_scope86 = nameScope,
				_scope87 = nameScope,
				_scope88 = nameScope,
				_scope89 = nameScope,
				_scope90 = nameScope,
				_scope91 = nameScope,
				_scope92 = nameScope,
				_scope93 = nameScope,
				_scope94 = nameScope,
				_scope95 = nameScope,
				_scope96 = nameScope,
				_scope97 = nameScope,
				_scope98 = nameScope,
				_scope99 = nameScope,
				_scope100 = nameScope,
				_scope101 = nameScope,
				_scope102 = nameScope,
				_scope103 = nameScope,
				_scope104 = nameScope,
				_scope105 = nameScope,
				_scope106 = nameScope,
				_scope107 = nameScope,
				_scope108 = nameScope,
				_scope109 = nameScope,
				_scope110 = nameScope,
				_scope111 = nameScope,
				parentValues = new object[]
				{
					dt,
					this
				},
				root = this
			}.
			LoadDataTemplate;
		Resources.Add("MM_NEWIconsTemplate", 
		              dt);
		var dt2 = new global::Microsoft.Maui.Controls.DataTemplate();
		dt2.LoadTemplate = 
			new global::PritaVio.MauiViews.FontIcons.FontIconsPage.dq
			{
				_scope0 = nameScope,
				_scope1 = nameScope,
				_scope2 = nameScope,
				_scope3 = nameScope,
				_scope4 = nameScope,
				_scope5 = nameScope,
				_scope6 = nameScope,
				_scope7 = nameScope,
				_scope8 = nameScope,
				_scope9 = nameScope,
				_scope10 = nameScope,
				_scope11 = nameScope,
				_scope12 = nameScope,
				_scope13 = nameScope,
				_scope14 = nameScope,
				_scope15 = nameScope,
				_scope16 = nameScope,
				_scope17 = nameScope,
				_scope18 = nameScope,
				_scope19 = nameScope,
				_scope20 = nameScope,
				_scope21 = nameScope,
				_scope22 = nameScope,
				_scope23 = nameScope,
				_scope24 = nameScope,
				_scope25 = nameScope,
				_scope26 = nameScope,
				_scope27 = nameScope,
				_scope28 = nameScope,
				_scope29 = nameScope,
				_scope30 = nameScope,
				_scope31 = nameScope,
				_scope32 = nameScope,
				_scope33 = nameScope,
				_scope34 = nameScope,
				_scope35 = nameScope,
				_scope36 = nameScope,
				_scope37 = nameScope,
				_scope38 = nameScope,
				_scope39 = nameScope,
				_scope40 = nameScope,
				_scope41 = nameScope,
				_scope42 = nameScope,
				_scope43 = nameScope,
				_scope44 = nameScope,
				_scope45 = nameScope,
				_scope46 = nameScope,
				_scope47 = nameScope,
				_scope48 = nameScope,
				_scope49 = nameScope,
				_scope50 = nameScope,
				_scope51 = nameScope,
				_scope52 = nameScope,
				_scope53 = nameScope,
				_scope54 = nameScope,
				_scope55 = nameScope,
				_scope56 = nameScope,
				_scope57 = nameScope,
				_scope58 = nameScope,
				_scope59 = nameScope,
				_scope60 = nameScope,
				_scope61 = nameScope,
				_scope62 = nameScope,
				_scope63 = nameScope,
				_scope64 = nameScope,
				_scope65 = nameScope,
				_scope66 = nameScope,
				_scope67 = nameScope,
				_scope68 = nameScope,
				_scope69 = nameScope,
				_scope70 = nameScope,
				_scope71 = nameScope,
				_scope72 = nameScope,
				_scope73 = nameScope,
				_scope74 = nameScope,
				_scope75 = nameScope,
				_scope76 = nameScope,
				_scope77 = nameScope,
				_scope78 = nameScope,
				_scope79 = nameScope,
				_scope80 = nameScope,
				_scope81 = nameScope,
				_scope82 = nameScope,
				_scope83 = nameScope,
				_scope84 = nameScope,
				_scope85 = nameScope,
				_scope86 = nameScope,
				_scope87 = nameScope,
				_scope88 = nameScope,
				_scope89 = nameScope,
				_scope90 = nameScope,
				_scope91 = nameScope,
				_scope92 = nameScope,
				_scope93 = nameScope,
				_scope94 = nameScope,
				_scope95 = nameScope,
				_scope96 = nameScope,
				_scope97 = nameScope,
				_scope98 = nameScope,
				_scope99 = nameScope,
				_scope100 = nameScope,
				_scope101 = nameScope,
				_scope102 = nameScope,
				_scope103 = nameScope,
				_scope104 = nameScope,
				_scope105 = nameScope,
				_scope106 = nameScope,
				_scope107 = nameScope,
				_scope108 = nameScope,
				_scope109 = nameScope,
				_scope110 = nameScope,
				_scope111 = nameScope,
				parentValues = new object[]
				{
					dt2,
					this
				},
				root = this
			}.
			LoadDataTemplate;
		Resources.Add("FaBrandsTemplate", 
		              dt2);
		var dt3 = new global::Microsoft.Maui.Controls.DataTemplate();
		dt3.LoadTemplate = 
			new global::PritaVio.MauiViews.FontIcons.FontIconsPage.dr
			{
				_scope0 = nameScope,
				_scope1 = nameScope,
				_scope2 = nameScope,
				_scope3 = nameScope,
				_scope4 = nameScope,
				_scope5 = nameScope,
				_scope6 = nameScope,
				_scope7 = nameScope,
				_scope8 = nameScope,
				_scope9 = nameScope,
				_scope10 = nameScope,
				_scope11 = nameScope,
				_scope12 = nameScope,
				_scope13 = nameScope,
				_scope14 = nameScope,
				_scope15 = nameScope,
				_scope16 = nameScope,
				_scope17 = nameScope,
				_scope18 = nameScope,
				_scope19 = nameScope,
				_scope20 = nameScope,
				_scope21 = nameScope,
				_scope22 = nameScope,
				_scope23 = nameScope,
				_scope24 = nameScope,
				_scope25 = nameScope,
				_scope26 = nameScope,
				_scope27 = nameScope,
				_scope28 = nameScope,
				_scope29 = nameScope,
				_scope30 = nameScope,
				_scope31 = nameScope,
				_scope32 = nameScope,
				_scope33 = nameScope,
				_scope34 = nameScope,
				_scope35 = nameScope,
				_scope36 = nameScope,
				_scope37 = nameScope,
				_scope38 = nameScope,
				_scope39 = nameScope,
				_scope40 = nameScope,
				_scope41 = nameScope,
				_scope42 = nameScope,
				_scope43 = nameScope,
				_scope44 = nameScope,
				_scope45 = nameScope,
				_scope46 = nameScope,
				_scope47 = nameScope,
				_scope48 = nameScope,
				_scope49 = nameScope,
				_scope50 = nameScope,
				_scope51 = nameScope,
				_scope52 = nameScope,
				_scope53 = nameScope,
				_scope54 = nameScope,
				_scope55 = nameScope,
				_scope56 = nameScope,
				_scope57 = nameScope,
				_scope58 = nameScope,
				_scope59 = nameScope,
				_scope60 = nameScope,
				_scope61 = nameScope,
				_scope62 = nameScope,
				_scope63 = nameScope,
				_scope64 = nameScope,
				_scope65 = nameScope,
				_scope66 = nameScope,
				_scope67 = nameScope,
				_scope68 = nameScope,
				_scope69 = nameScope,
				_scope70 = nameScope,
				_scope71 = nameScope,
				_scope72 = nameScope,
				_scope73 = nameScope,
				_scope74 = nameScope,
				_scope75 = nameScope,
				_scope76 = nameScope,
				_scope77 = nameScope,
				_scope78 = nameScope,
				_scope79 = nameScope,
				_scope80 = nameScope,
				_scope81 = nameScope,
				_scope82 = nameScope,
				_scope83 = nameScope,
				_scope84 = nameScope,
				_scope85 = nameScope,
				_scope86 = nameScope,
				_scope87 = nameScope,
				_scope88 = nameScope,
				_scope89 = nameScope,
				_scope90 = nameScope,
				_scope91 = nameScope,
				_scope92 = nameScope,
				_scope93 = nameScope,
				_scope94 = nameScope,
				_scope95 = nameScope,
				_scope96 = nameScope,
				_scope97 = nameScope,
				_scope98 = nameScope,
				_scope99 = nameScope,
				_scope100 = nameScope,
				_scope101 = nameScope,
				_scope102 = nameScope,
				_scope103 = nameScope,
				_scope104 = nameScope,
				_scope105 = nameScope,
				_scope106 = nameScope,
				_scope107 = nameScope,
				_scope108 = nameScope,
				_scope109 = nameScope,
				_scope110 = nameScope,
				_scope111 = nameScope,
				parentValues = new object[]
				{
					dt3,
					this
				},
				root = this
			}.
			LoadDataTemplate;
		Resources.Add("FaProTemplate", dt3);
		var dt4 = new global::Microsoft.Maui.Controls.DataTemplate();
		dt4.LoadTemplate = 
			new global::PritaVio.MauiViews.FontIcons.FontIconsPage.ds
			{
				_scope0 = nameScope,
				_scope1 = nameScope,
				_scope2 = nameScope,
				_scope3 = nameScope,
				_scope4 = nameScope,
				_scope5 = nameScope,
				_scope6 = nameScope,
				_scope7 = nameScope,
				_scope8 = nameScope,
				_scope9 = nameScope,
				_scope10 = nameScope,
				_scope11 = nameScope,
				_scope12 = nameScope,
				_scope13 = nameScope,
				_scope14 = nameScope,
				_scope15 = nameScope,
				_scope16 = nameScope,
				_scope17 = nameScope,
				_scope18 = nameScope,
				_scope19 = nameScope,
				_scope20 = nameScope,
				_scope21 = nameScope,
				_scope22 = nameScope,
				_scope23 = nameScope,
				_scope24 = nameScope,
				_scope25 = nameScope,
				_scope26 = nameScope,
				_scope27 = nameScope,
				_scope28 = nameScope,
				_scope29 = nameScope,
				_scope30 = nameScope,
				_scope31 = nameScope,
				_scope32 = nameScope,
				_scope33 = nameScope,
				_scope34 = nameScope,
				_scope35 = nameScope,
				_scope36 = nameScope,
				_scope37 = nameScope,
				_scope38 = nameScope,
				_scope39 = nameScope,
				_scope40 = nameScope,
				_scope41 = nameScope,
				_scope42 = nameScope,
				_scope43 = nameScope,
				_scope44 = nameScope,
				_scope45 = nameScope,
				_scope46 = nameScope,
				_scope47 = nameScope,
				_scope48 = nameScope,
				_scope49 = nameScope,
				_scope50 = nameScope,
				_scope51 = nameScope,
				_scope52 = nameScope,
				_scope53 = nameScope,
				_scope54 = nameScope,
				_scope55 = nameScope,
				_scope56 = nameScope,
				_scope57 = nameScope,
				_scope58 = nameScope,
				_scope59 = nameScope,
				_scope60 = nameScope,
				_scope61 = nameScope,
				_scope62 = nameScope,
				_scope63 = nameScope,
				_scope64 = nameScope,
				_scope65 = nameScope,
				_scope66 = nameScope,
				_scope67 = nameScope,
				_scope68 = nameScope,
				_scope69 = nameScope,
				_scope70 = nameScope,
				_scope71 = nameScope,
				_scope72 = nameScope,
				_scope73 = nameScope,
				_scope74 = nameScope,
				_scope75 = nameScope,
				_scope76 = nameScope,
				_scope77 = nameScope,
				_scope78 = nameScope,
				_scope79 = nameScope,
				_scope80 = nameScope,
				_scope81 = nameScope,
				_scope82 = nameScope,
				_scope83 = nameScope,
				_scope84 = nameScope,
				_scope85 = nameScope,
				_scope86 = nameScope,
				_scope87 = nameScope,
				_scope88 = nameScope,
				_scope89 = nameScope,
				_scope90 = nameScope,
				_scope91 = nameScope,
				_scope92 = nameScope,
				_scope93 = nameScope,
				_scope94 = nameScope,
				_scope95 = nameScope,
				_scope96 = nameScope,
				_scope97 = nameScope,
				_scope98 = nameScope,
				_scope99 = nameScope,
				_scope100 = nameScope,
				_scope101 = nameScope,
				_scope102 = nameScope,
				_scope103 = nameScope,
				_scope104 = nameScope,
				_scope105 = nameScope,
				_scope106 = nameScope,
				_scope107 = nameScope,
				_scope108 = nameScope,
				_scope109 = nameScope,
				_scope110 = nameScope,
				_scope111 = nameScope,
				parentValues = new object[]
				{
					dt4,
					this
				},
				root = this
			}.
			LoadDataTemplate;
		Resources.Add("FaRegularTemplate", 
		              dt4);
		var dt5 = new global::Microsoft.Maui.Controls.DataTemplate();
		dt5.LoadTemplate = 
			new global::PritaVio.MauiViews.FontIcons.FontIconsPage.dt
			{
				_scope0 = nameScope,
				_scope1 = nameScope,
				_scope2 = nameScope,
				_scope3 = nameScope,
				_scope4 = nameScope,
				_scope5 = nameScope,
				_scope6 = nameScope,
				_scope7 = nameScope,
				_scope8 = nameScope,
				_scope9 = nameScope,
				_scope10 = nameScope,
				_scope11 = nameScope,
				_scope12 = nameScope,
				_scope13 = nameScope,
				_scope14 = nameScope,
				_scope15 = nameScope,
				_scope16 = nameScope,
				_scope17 = nameScope,
				_scope18 = nameScope,
				_scope19 = nameScope,
				_scope20 = nameScope,
				_scope21 = nameScope,
				_scope22 = nameScope,
				_scope23 = nameScope,
				_scope24 = nameScope,
				_scope25 = nameScope,
				_scope26 = nameScope,
				_scope27 = nameScope,
				_scope28 = nameScope,
				_scope29 = nameScope,
				_scope30 = nameScope,
				_scope31 = nameScope,
				_scope32 = nameScope,
				_scope33 = nameScope,
				_scope34 = nameScope,
				_scope35 = nameScope,
				_scope36 = nameScope,
				_scope37 = nameScope,
				_scope38 = nameScope,
				_scope39 = nameScope,
				_scope40 = nameScope,
				_scope41 = nameScope,
				_scope42 = nameScope,
				_scope43 = nameScope,
				_scope44 = nameScope,
				_scope45 = nameScope,
				_scope46 = nameScope,
				_scope47 = nameScope,
				_scope48 = nameScope,
				_scope49 = nameScope,
				_scope50 = nameScope,
				_scope51 = nameScope,
				_scope52 = nameScope,
				_scope53 = nameScope,
				_scope54 = nameScope,
				_scope55 = nameScope,
				_scope56 = nameScope,
				_scope57 = nameScope,
				_scope58 = nameScope,
				_scope59 = nameScope,
				_scope60 = nameScope,
				_scope61 = nameScope,
				_scope62 = nameScope,
				_scope63 = nameScope,
				_scope64 = nameScope,
				_scope65 = nameScope,
				_scope66 = nameScope,
				_scope67 = nameScope,
				_scope68 = nameScope,
				_scope69 = nameScope,
				_scope70 = nameScope,
				_scope71 = nameScope,
				_scope72 = nameScope,
				_scope73 = nameScope,
				_scope74 = nameScope,
				_scope75 = nameScope,
				_scope76 = nameScope,
				_scope77 = nameScope,
				_scope78 = nameScope,
				_scope79 = nameScope,
				_scope80 = nameScope,
				_scope81 = nameScope,
				_scope82 = nameScope,
				_scope83 = nameScope,
				_scope84 = nameScope,
				_scope85 = nameScope,
				_scope86 = nameScope,
				_scope87 = nameScope,
				_scope88 = nameScope,
				_scope89 = nameScope,
				_scope90 = nameScope,
				_scope91 = nameScope,
				_scope92 = nameScope,
				_scope93 = nameScope,
				_scope94 = nameScope,
				_scope95 = nameScope,
				_scope96 = nameScope,
				_scope97 = nameScope,
				_scope98 = nameScope,
				_scope99 = nameScope,
				_scope100 = nameScope,
				_scope101 = nameScope,
				_scope102 = nameScope,
				_scope103 = nameScope,
				_scope104 = nameScope,
				_scope105 = nameScope,
				_scope106 = nameScope,
				_scope107 = nameScope,
				_scope108 = nameScope,
				_scope109 = nameScope,
				_scope110 = nameScope,
				_scope111 = nameScope,
				parentValues = new object[]
				{
					dt5,
					this
				},
				root = this
			}.
			LoadDataTemplate;
		Resources.Add("LineAwesomeTemplate", 
		              dt5);
		var dt6 = new global::Microsoft.Maui.Controls.DataTemplate();
		dt6.LoadTemplate = 
			new global::PritaVio.MauiViews.FontIcons.FontIconsPage.du
			{
				_scope0 = nameScope,
				_scope1 = nameScope,
				_scope2 = nameScope,
				_scope3 = nameScope,
				_scope4 = nameScope,
				_scope5 = nameScope,
				_scope6 = nameScope,
				_scope7 = nameScope,
				_scope8 = nameScope,
				_scope9 = nameScope,
				_scope10 = nameScope,
				_scope11 = nameScope,
				_scope12 = nameScope,
				_scope13 = nameScope,
				_scope14 = nameScope,
				_scope15 = nameScope,
				_scope16 = nameScope,
				_scope17 = nameScope,
				_scope18 = nameScope,
				_scope19 = nameScope,
				_scope20 = nameScope,
				_scope21 = nameScope,
				_scope22 = nameScope,
				_scope23 = nameScope,
				_scope24 = nameScope,
				_scope25 = nameScope,
				_scope26 = nameScope,
				_scope27 = nameScope,
				_scope28 = nameScope,
				_scope29 = nameScope,
				_scope30 = nameScope,
				_scope31 = nameScope,
				_scope32 = nameScope,
				_scope33 = nameScope,
				_scope34 = nameScope,
				_scope35 = nameScope,
				_scope36 = nameScope,
				_scope37 = nameScope,
				_scope38 = nameScope,
				_scope39 = nameScope,
				_scope40 = nameScope,
				_scope41 = nameScope,
				_scope42 = nameScope,
				_scope43 = nameScope,
				_scope44 = nameScope,
				_scope45 = nameScope,
				_scope46 = nameScope,
				_scope47 = nameScope,
				_scope48 = nameScope,
				_scope49 = nameScope,
				_scope50 = nameScope,
				_scope51 = nameScope,
				_scope52 = nameScope,
				_scope53 = nameScope,
				_scope54 = nameScope,
				_scope55 = nameScope,
				_scope56 = nameScope,
				_scope57 = nameScope,
				_scope58 = nameScope,
				_scope59 = nameScope,
				_scope60 = nameScope,
				_scope61 = nameScope,
				_scope62 = nameScope,
				_scope63 = nameScope,
				_scope64 = nameScope,
				_scope65 = nameScope,
				_scope66 = nameScope,
				_scope67 = nameScope,
				_scope68 = nameScope,
				_scope69 = nameScope,
				_scope70 = nameScope,
				_scope71 = nameScope,
				_scope72 = nameScope,
				_scope73 = nameScope,
				_scope74 = nameScope,
				_scope75 = nameScope,
				_scope76 = nameScope,
				_scope77 = nameScope,
				_scope78 = nameScope,
				_scope79 = nameScope,
				_scope80 = nameScope,
				_scope81 = nameScope,
				_scope82 = nameScope,
				_scope83 = nameScope,
				_scope84 = nameScope,
				_scope85 = nameScope,
				_scope86 = nameScope,
				_scope87 = nameScope,
				_scope88 = nameScope,
				_scope89 = nameScope,
				_scope90 = nameScope,
				_scope91 = nameScope,
				_scope92 = nameScope,
				_scope93 = nameScope,
				_scope94 = nameScope,
				_scope95 = nameScope,
				_scope96 = nameScope,
				_scope97 = nameScope,
				_scope98 = nameScope,
				_scope99 = nameScope,
				_scope100 = nameScope,
				_scope101 = nameScope,
				_scope102 = nameScope,
				_scope103 = nameScope,
				_scope104 = nameScope,
				_scope105 = nameScope,
				_scope106 = nameScope,
				_scope107 = nameScope,
				_scope108 = nameScope,
				_scope109 = nameScope,
				_scope110 = nameScope,
				_scope111 = nameScope,
				parentValues = new object[]
				{
					dt6,
					this
				},
				root = this
			}.
			LoadDataTemplate;
		Resources.Add("IonIconsTemplate", 
		              dt6);
		var dt7 = new global::Microsoft.Maui.Controls.DataTemplate();
		dt7.LoadTemplate = 
			new global::PritaVio.MauiViews.FontIcons.FontIconsPage.dv
			{
				_scope0 = nameScope,
				_scope1 = nameScope,
				_scope2 = nameScope,
				_scope3 = nameScope,
				_scope4 = nameScope,
				_scope5 = nameScope,
				_scope6 = nameScope,
				_scope7 = nameScope,
				_scope8 = nameScope,
				_scope9 = nameScope,
				_scope10 = nameScope,
				_scope11 = nameScope,
				_scope12 = nameScope,
				_scope13 = nameScope,
				_scope14 = nameScope,
				_scope15 = nameScope,
				_scope16 = nameScope,
				_scope17 = nameScope,
				_scope18 = nameScope,
				_scope19 = nameScope,
				_scope20 = nameScope,
				_scope21 = nameScope,
				_scope22 = nameScope,
				_scope23 = nameScope,
				_scope24 = nameScope,
				_scope25 = nameScope,
				_scope26 = nameScope,
				_scope27 = nameScope,
				_scope28 = nameScope,
				_scope29 = nameScope,
				_scope30 = nameScope,
				_scope31 = nameScope,
				_scope32 = nameScope,
				_scope33 = nameScope,
				_scope34 = nameScope,
				_scope35 = nameScope,
				_scope36 = nameScope,
				_scope37 = nameScope,
				_scope38 = nameScope,
				_scope39 = nameScope,
				_scope40 = nameScope,
				_scope41 = nameScope,
				_scope42 = nameScope,
				_scope43 = nameScope,
				_scope44 = nameScope,
				_scope45 = nameScope,
				_scope46 = nameScope,
				_scope47 = nameScope,
				_scope48 = nameScope,
				_scope49 = nameScope,
				_scope50 = nameScope,
				_scope51 = nameScope,
				_scope52 = nameScope,
				_scope53 = nameScope,
				_scope54 = nameScope,
				_scope55 = nameScope,
				_scope56 = nameScope,
				_scope57 = nameScope,
				_scope58 = nameScope,
				_scope59 = nameScope,
				_scope60 = nameScope,
				_scope61 = nameScope,
				_scope62 = nameScope,
				_scope63 = nameScope,
				_scope64 = nameScope,
				_scope65 = nameScope,
				_scope66 = nameScope,
				_scope67 = nameScope,
				_scope68 = nameScope,
				_scope69 = nameScope,
				_scope70 = nameScope,
				_scope71 = nameScope,
				_scope72 = nameScope,
				_scope73 = nameScope,
				_scope74 = nameScope,
				_scope75 = nameScope,
				_scope76 = nameScope,
				_scope77 = nameScope,
				_scope78 = nameScope,
				_scope79 = nameScope,
				_scope80 = nameScope,
				_scope81 = nameScope,
				_scope82 = nameScope,
				_scope83 = nameScope,
				_scope84 = nameScope,
				_scope85 = nameScope,
				_scope86 = nameScope,
				_scope87 = nameScope,
				_scope88 = nameScope,
				_scope89 = nameScope,
				_scope90 = nameScope,
				_scope91 = nameScope,
				_scope92 = nameScope,
				_scope93 = nameScope,
				_scope94 = nameScope,
				_scope95 = nameScope,
				_scope96 = nameScope,
				_scope97 = nameScope,
				_scope98 = nameScope,
				_scope99 = nameScope,
				_scope100 = nameScope,
				_scope101 = nameScope,
				_scope102 = nameScope,
				_scope103 = nameScope,
				_scope104 = nameScope,
				_scope105 = nameScope,
				_scope106 = nameScope,
				_scope107 = nameScope,
				_scope108 = nameScope,
				_scope109 = nameScope,
				_scope110 = nameScope,
				_scope111 = nameScope,
				parentValues = new object[]
				{
					dt7,
					this
				},
				root = this
			}.
			LoadDataTemplate;
		Resources.Add("MaterialDesignTemplate", 
		              dt7);
		var fontIconSelector = new global::PritaVio.MauiViews.Selectors.FontIconsTemplateSelector();
		fontIconSelector.FaBrands = (global::Microsoft.Maui.Controls.DataTemplate)Resources["FaBrandsTemplate"];
		fontIconSelector.FaPro = (global::Microsoft.Maui.Controls.DataTemplate)Resources["FaProTemplate"];
		fontIconSelector.FaRegular = (global::Microsoft.Maui.Controls.DataTemplate)Resources["FaRegularTemplate"];
		fontIconSelector.IonIcons = (global::Microsoft.Maui.Controls.DataTemplate)Resources["IonIconsTemplate"];
		fontIconSelector.LineAwesome = (global::Microsoft.Maui.Controls.DataTemplate)Resources["LineAwesomeTemplate"];
		fontIconSelector.MaterialDesign = (global::Microsoft.Maui.Controls.DataTemplate)Resources["MaterialDesignTemplate"];
		Resources.Add("FontIconSelector", fontIconSelector);
		var grid =
			new global::Microsoft.Maui.Controls.Grid()
		{
			RowDefinitions = 
				new global::Microsoft.Maui.Controls.RowDefinitionCollection
				{
					new global::Microsoft.Maui.Controls.
					RowDefinition(global::Microsoft.Maui.GridLength.Auto),
					new global::Microsoft.Maui.Controls.
					RowDefinition(global::Microsoft.Maui.GridLength.
					              Auto),
					new global::Microsoft.Maui.Controls.
					RowDefinition(global::Microsoft.Maui.GridLength.Star)
				}
		};
		var border =
			new global::Microsoft.Maui.Controls.Border
		{
			Margin = new global::Microsoft.Maui.Thickness(20.0),
			Padding = new global::Microsoft.Maui.Thickness(0.0, 0.0)
		};
		border.SetDynamicResource(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, "MainWrapperBackgroundColor");
		border.StrokeThickness = 1.5;
		var roundRectangle =
			new global::Microsoft.Maui.Controls.Shapes.RoundRectangle()
		{
			CornerRadius = new global::Microsoft.Maui.CornerRadius(12.0)
		};
		border.StrokeShape = roundRectangle;
		var grid2 = new global::Microsoft.Maui.Controls.Grid();
		var searchBar =
			new global::Microsoft.Maui.Controls.SearchBar();
		searchBar.SetValue(global::Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific.Entry.ImeOptionsProperty, 
		                   global::Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific.ImeFlags.Search);
		searchBar.SetValue(global::Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.SearchBar.SearchBarStyleProperty, 
		                   global::Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.UISearchBarStyle.Minimal);
		searchBar.SetDynamicResource(global::Microsoft.Maui.Controls.SearchBar.CancelButtonColorProperty, "BaseIconColor");
		searchBar.FontFamily = "RegularFont";
		searchBar.HeightRequest = 46.0;
		searchBar.HorizontalOptions = 
		global::Microsoft.Maui.Controls.LayoutOptions.FillAndExpand;
		searchBar.Placeholder = "Search Icon";
		searchBar.SetDynamicResource(global::Microsoft.Maui.Controls.SearchBar.PlaceholderColorProperty, "BaseTextColor");
		searchBar.TextChanged += 
			Handle_TextChanged;
		searchBar.SetDynamicResource(global::Microsoft.Maui.Controls.SearchBar.TextColorProperty, "BaseTextColor");
		grid2.Children.Add(searchBar);
		border.Content = grid2;
		grid.
		 Children.Add(border);
		var grid3 =
			new global::Microsoft.Maui.Controls.Grid
		{
			Padding = new global::Microsoft.Maui.Thickness(20.0, 10.0),
			ColumnDefinitions = 
				new global::Microsoft.Maui.Controls.ColumnDefinitionCollection
				{
					new global::Microsoft.Maui.Controls.
					ColumnDefinition(global::Microsoft.Maui.GridLength.Auto),
					new global::Microsoft.Maui.Controls.
					ColumnDefinition(global::Microsoft.Maui.GridLength.
					                 Star)
				},
			HeightRequest = 46.0
		};
		global::Microsoft.Maui.Controls.Grid.SetRow(grid3, 1);
		var totalIconSpan = new global::Microsoft.Maui.Controls.Span
		{
			FontFamily = "RegularFont"
		};
		totalIconSpan.SetBinding(global::Microsoft.Maui.Controls.Span.TextProperty, new global::Microsoft.Maui.Controls.Binding("TotalIcon"));
		var label =
			new global::Microsoft.Maui.Controls.Label
		{
			FontFamily = "RegularFont",
			FontSize = 15.0,
			LineHeight = 1.0,
			VerticalOptions = 
			global::Microsoft.Maui.Controls.LayoutOptions.Center,
			FormattedText = 
				new global::Microsoft.Maui.Controls.FormattedString
				{
					Spans = 
						{
							totalIconSpan,
							new global::Microsoft.Maui.Controls.
							Span
							{
								FontFamily = "RegularFont",
								Text = " "
							},
							new global::Microsoft.Maui.Controls.
							Span { FontFamily = "RegularFont", Text = "Icons" }
						}
				}
		};
		grid3.Children.Add(label);
		var totalFontSpan = new global::Microsoft.Maui.Controls.Span
		{
			FontFamily = "RegularFont"
		};
		totalFontSpan.SetBinding(global::Microsoft.Maui.Controls.Span.TextProperty, new global::Microsoft.Maui.Controls.Binding("TotalFont"));
		var label2 = new global::Microsoft.Maui.Controls.Label
		{
			FontFamily = "RegularFont",
			FontSize = 15.0,
			HorizontalOptions = 
			global::Microsoft.Maui.Controls.LayoutOptions.End,
			HorizontalTextAlignment = 
			global::Microsoft.Maui.TextAlignment.End,
			LineHeight = 1.0,
			VerticalOptions = 
			global::Microsoft.Maui.Controls.LayoutOptions.Center,
			FormattedText = 
				new global::Microsoft.Maui.Controls.FormattedString
				{
					Spans = 
						{
							totalFontSpan,
							new global::Microsoft.Maui.Controls.
							Span
							{
								FontFamily = "RegularFont",
								Text = " "
							},
							new global::Microsoft.Maui.Controls.
							Span { FontFamily = "RegularFont", Text = "Fonts" }
						}
				}
		};
		global::Microsoft.Maui.Controls.Grid.SetColumn(label2, 1);
		grid3.Children.Add(label2);
		grid.
		 Children.Add(grid3);
		global::Microsoft.Maui.Controls.Grid.SetRow(listView, 2);
		listView.SetValue(global::Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific.ListView.IsFastScrollEnabledProperty, true);
		listView.GroupDisplayBinding = 
			new global::Microsoft.Maui.Controls.Binding
			{
				Path = "GroupName"
			};
		listView.IsGroupingEnabled = true;
		listView.IsPullToRefreshEnabled = true;
		listView.ItemTemplate = (global::Microsoft.Maui.Controls.DataTemplate)Resources["FontIconSelector"];
		listView.SetBinding(global::Microsoft.Maui.Controls.ListView.ItemsSourceProperty, new global::Microsoft.Maui.Controls.Binding
		{
			Path = "FontIconGroup"
		});
		listView.SelectionMode = global::Microsoft.Maui.Controls.ListViewSelectionMode.None;
		listView.
		 VerticalScrollBarVisibility = 
		global::Microsoft.Maui.ScrollBarVisibility.Never;
		var dt8 = new global::Microsoft.Maui.Controls.DataTemplate();
		dt8.LoadTemplate = 
			new global::PritaVio.MauiViews.FontIcons.FontIconsPage.dw
			{
				_scope0 = nameScope,
				_scope1 = nameScope,
				_scope2 = nameScope,
				_scope3 = nameScope,
				_scope4 = nameScope,
				_scope5 = nameScope,
				_scope6 = nameScope,
				_scope7 = nameScope,
				_scope8 = nameScope,
				_scope9 = nameScope,
				_scope10 = nameScope,
				_scope11 = nameScope,
				_scope12 = nameScope,
				_scope13 = nameScope,
				_scope14 = nameScope,
				_scope15 = nameScope,
				_scope16 = nameScope,
				_scope17 = nameScope,
				_scope18 = nameScope,
				_scope19 = nameScope,
				_scope20 = nameScope,
				_scope21 = nameScope,
				_scope22 = nameScope,
				_scope23 = nameScope,
				_scope24 = nameScope,
				_scope25 = nameScope,
				_scope26 = nameScope,
				_scope27 = nameScope,
				_scope28 = nameScope,
				_scope29 = nameScope,
				_scope30 = nameScope,
				_scope31 = nameScope,
				_scope32 = nameScope,
				_scope33 = nameScope,
				_scope34 = nameScope,
				_scope35 = nameScope,
				_scope36 = nameScope,
				_scope37 = nameScope,
				_scope38 = nameScope,
				_scope39 = nameScope,
				_scope40 = nameScope,
				_scope41 = nameScope,
				_scope42 = nameScope,
				_scope43 = nameScope,
				_scope44 = nameScope,
				_scope45 = nameScope,
				_scope46 = nameScope,
				_scope47 = nameScope,
				_scope48 = nameScope,
				_scope49 = nameScope,
				_scope50 = nameScope,
				_scope51 = nameScope,
				_scope52 = nameScope,
				_scope53 = nameScope,
				_scope54 = nameScope,
				_scope55 = nameScope,
				_scope56 = nameScope,
				_scope57 = nameScope,
				_scope58 = nameScope,
				_scope59 = nameScope,
				_scope60 = nameScope,
				_scope61 = nameScope,
				_scope62 = nameScope,
				_scope63 = nameScope,
				_scope64 = nameScope,
				_scope65 = nameScope,
				_scope66 = nameScope,
				_scope67 = nameScope,
				_scope68 = nameScope,
				_scope69 = nameScope,
				_scope70 = nameScope,
				_scope71 = nameScope,
				_scope72 = nameScope,
				_scope73 = nameScope,
				_scope74 = nameScope,
				_scope75 = nameScope,
				_scope76 = nameScope,
				_scope77 = nameScope,
				_scope78 = nameScope,
				_scope79 = nameScope,
				_scope80 = nameScope,
				_scope81 = nameScope,
				_scope82 = nameScope,
				_scope83 = nameScope,
				_scope84 = nameScope,
				_scope85 = nameScope,
				_scope86 = nameScope,
				_scope87 = nameScope,
				_scope88 = nameScope,
				_scope89 = nameScope,
				_scope90 = nameScope,
				_scope91 = nameScope,
				_scope92 = nameScope,
				_scope93 = nameScope,
				_scope94 = nameScope,
				_scope95 = nameScope,
				_scope96 = nameScope,
				_scope97 = nameScope,
				_scope98 = nameScope,
				_scope99 = nameScope,
				_scope100 = nameScope,
				_scope101 = nameScope,
				_scope102 = nameScope,
				_scope103 = nameScope,
				_scope104 = nameScope,
				_scope105 = nameScope,
				_scope106 = nameScope,
				_scope107 = nameScope,
				_scope108 = nameScope,
				_scope109 = nameScope,
				_scope110 = nameScope,
				_scope111 = nameScope,
				parentValues = new object[]
				{
					dt8,
					listView,
					grid,
					this
				},
				root = this
			}.
			LoadDataTemplate;
		listView.GroupHeaderTemplate = dt8;
		grid.
		 Children.Add(listView);
		SetValue(global::Microsoft.Maui.Controls.ContentPage.ContentProperty, 
		         grid);
	}
}
