// A browser's part against the running site (./run.sh test): keeps the session cookie and posts a page back with its fields.
using System.Net;
using System.Text.RegularExpressions;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace UDS.Tests;

public class Site
{
    /// <summary>
    /// The cookie container keeps the session cookie from logon across later requests.
    /// </summary>
    readonly HttpClient client = new(new HttpClientHandler { CookieContainer = new CookieContainer() });
    public string Html = "";
    public Uri Url = new("http://127.0.0.1:8080/");

    public static Site LogOn(string user, string password)
    {
        Site site = new();
        site.Get("Portal/logon.aspx");
        site.PostBack("txt_UserName", user, "txt_Pwd", password, "btn_Logon", "登录");
        return site;
    }

    public string Get(string path) => Read(client.GetAsync(new Uri(Url, path)).Result);

    /// <summary>Posts the page back as a browser does, with the given name, value pairs set over its own fields.</summary>
    public string PostBack(params string[] set)
    {
        Dictionary<string, string> form = new();
        foreach (Match input in Regex.Matches(Html, "<input [^>]*>"))
        {
            string type = Attribute(input.Value, "type");
            // Submit buttons are left out, so only the button given in set is posted, as a browser
            // does. Unchecked radios and checkboxes are not sent.
            if (type != "submit" && (type is not ("radio" or "checkbox") || input.Value.Contains("checked")))
                form[Attribute(input.Value, "name")] = WebUtility.HtmlDecode(Attribute(input.Value, "value"));
        }
        foreach (Match select in Regex.Matches(Html, "<select name=\"(\\w+)\".*?</select>", RegexOptions.Singleline))
            form[select.Groups[1].Value] = Attribute(Regex.Match(select.Value, "<option selected=\"selected\"[^>]*>").Value, "value");
        // set holds name, value pairs, so an odd length throws. Later pairs override the page's
        // own fields.
        for (int i = 0; i < set.Length; i += 2)
            form[set[i]] = set[i + 1];
        return Read(client.PostAsync(Url, new FormUrlEncodedContent(form)).Result);
    }

    string Read(HttpResponseMessage response)
    {
        // HttpClient follows redirects, so this is the final URL. PostBack posts to it.
        Url = response.RequestMessage!.RequestUri!;
        return Html = response.Content.ReadAsStringAsync().Result;
    }

    static string Attribute(string tag, string name) => Regex.Match(tag, name + "=\"([^\"]*)\"").Groups[1].Value;
}
