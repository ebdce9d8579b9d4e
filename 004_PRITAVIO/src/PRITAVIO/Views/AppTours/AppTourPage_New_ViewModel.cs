/*
 * Holds the observable state for an app tour page. The CommunityToolkit source generator turns
 * each [ObservableProperty] field into a public property that raises change notifications. The two
 * Has… properties are computed from the generated lists each time they are read.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using PritaVio.MauiViews.Models;

namespace PRITAVIO.Views.AppTours;
public partial class AppTourPage_New_ViewModel : ObservableObject
{
    [ObservableProperty]
    bool isBusy;
    [ObservableProperty]
    string article;
    [ObservableProperty]
    List<Assets> relatedArticles;
    [ObservableProperty]
    List<string> gallery;
    [ObservableProperty]
    List<FirstCategoryGroup> dashboardItems;
    [ObservableProperty]
    List<FirstCategoryGroup> dashboardItems2nd;
    [ObservableProperty]
    List<string> listItems;
    [ObservableProperty]
    List<string> listItems2;
    [ObservableProperty]
    List<MainMenu> boardings;
    /// <summary>
    /// Starts true, so the skip button shows until something sets it false.
    /// </summary>
    [ObservableProperty]
    bool isSkipButtonVisible = true;
    [ObservableProperty]
    int position;
    [ObservableProperty]
    string nextButtonText;
    /// <summary>
    /// True only when the list is non-null and has at least one item, because a null list makes the
    /// lifted comparison false.
    /// </summary>
    public bool HasRelatedArticles => RelatedArticles?.Count > 0;
    public bool HasGallery => Gallery?.Count > 0;
    [ObservableProperty]
    PropertyCore realEstateProperty;
    [ObservableProperty]
    bool isRefreshing;
    [ObservableProperty]
    List<RewardItem> rewardItems;
    [ObservableProperty]
    List<TimeSlotModel> timeSlotModels;
    [ObservableProperty]
    List<RoomSlotModel> roomSlotModels;

    public AppTourPage_New_ViewModel()
    {

    }

}
