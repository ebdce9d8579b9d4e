namespace PritaVio.MauiViews.Models;

/// <summary>
/// What a sign-up or profile form fills in.
/// </summary>
public class SignUpFormModel
{
    public string FullName { get; set; }
    public string Name { get; set; }
    public string Password { get; set; }
    public string RetypePassword { get; set; }
    public string Email { get; set; }
    public DateTime? BirthDate { get; set; }
}
