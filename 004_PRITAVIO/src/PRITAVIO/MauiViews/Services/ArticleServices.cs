/*
 * Lazily creates one ArticleServices object on the first read of the static Instance property and
 * returns that same object afterwards; the class has no other members.
 */
namespace PritaVio.MauiViews.Services;

public class ArticleServices
{
    private static ArticleServices _instance;
    public static ArticleServices Instance
    {
        get
        {
            // Ensure only one instance exists
            if (_instance == null)
            {
                _instance = new ArticleServices();
            }
            return _instance;
        }
    }
}
