/*
 * Keeps the last login's URL, user name, cookie and stay-logged-in choice.
 */
using System.Net;

namespace ZenreVex.Utilities.WordAddIn.Datamodels;

public sealed class LastLoginData
{
    public string Url { get; set; }
    public string Username { get; set; }
    public Cookie Cookie { get; set; }
    public bool StayLoggedIn { get; set; }
}
