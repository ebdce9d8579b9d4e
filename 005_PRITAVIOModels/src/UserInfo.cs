/*
 * Holds a user's ID, code and name together with the user type, role ID and an optional role
 * description.
 */
namespace PritaVio.Models;
public class UserInfo
{
    public int ID { get; set; }
    public int UserType { get; set; }
    public int UserRolesID { get; set; }
    public string? UserRoleDescription { get; set; }
    public string UserCode { get; set; }
    public string Name { get; set; }
}
