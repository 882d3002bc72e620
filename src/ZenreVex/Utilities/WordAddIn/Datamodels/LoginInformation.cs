/*
 * Carries a user name and password as plain string properties.
 */
namespace ZenreVex.Utilities.WordAddIn.Datamodels;

public class LoginInformation
{
    public string Username { get; set; }
    public string Password { get; set; }
}
