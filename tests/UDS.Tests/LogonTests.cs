/*
 * Logs on with good and bad credentials and checks which page the browser ends on.
 */
namespace UDS.Tests;

public class LogonTests
{
    [Fact]
    public void RightPasswordGoesOnToDefault()
    {
        Site site = Site.LogOn("admin", "admin");
        Assert.EndsWith("/Portal/Default.aspx", site.Url.AbsolutePath);
    }

    /// <summary>
    /// A wrong password and an unknown account produce the same alert.
    /// </summary>
    [Theory]
    [InlineData("admin", "wrong")]
    [InlineData("nobody", "admin")]
    public void WrongPasswordOrUnknownUserGetsTheAlert(string user, string password)
    {
        Site site = Site.LogOn(user, password);
        Assert.EndsWith("/Portal/logon.aspx", site.Url.AbsolutePath);
        Assert.Contains("alert('请输入正确的用户名和密码')", site.Html);
    }
}
