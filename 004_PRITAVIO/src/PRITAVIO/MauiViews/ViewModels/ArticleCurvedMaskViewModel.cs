/*
 * Holds the bindable state for an article screen: a busy flag, one VoucherData article and two
 * VoucherData collections, none of which this class fills.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using PritaVio.MauiViews.Models;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

namespace PritaVio.MauiViews.ViewModels
{
    public partial class ArticleCurvedMaskViewModel : ObservableObject
    {
        [ObservableProperty]
        private bool isBusy;

        /// <summary>
        /// The toolkit source generator turns each annotated field here into a public property that
        /// raises change notifications, for example Article from article.
        /// </summary>
        [ObservableProperty]
        VoucherData article;

        [ObservableProperty]
        private ObservableCollection<VoucherData> relatedArticles;

        [ObservableProperty]
        private ObservableCollection<VoucherData> gallery;

        public ArticleCurvedMaskViewModel()
        {
        }
    }
}
