/*
 * Carries userCode plus optional password, userPhone, userOTP and message, named in lower camel
 * case unlike the other models.
 */
namespace PritaVio.Models;
public class UserPost
{
    public string userCode { get; set; }
    public string? password { get; set; }
    public string? userPhone { get; set; }
    public string? userOTP { get; set; }
    public string? message { get; set; }
    public DateTime CreationDate { get; set; }
}
