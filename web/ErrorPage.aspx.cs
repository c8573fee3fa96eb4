/*
 * Redirects to the "gotoUrl" query value only when it leads back to this site; otherwise the page
 * renders normally. IsLocalUrl accepts relative paths, and absolute http or https URLs whose host
 * matches the current request's host.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class ErrorPage : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        RedirectPage(Request.QueryString["gotoUrl"]);
    }

    private void RedirectPage(string gotoUrl)
    {
        // The null check comes first because IsLocalUrl calls Trim on its argument.
        if (gotoUrl != null && IsLocalUrl(gotoUrl))
        {
            Response.Redirect(gotoUrl);
        }
    }

    private bool IsLocalUrl(string url)
    {
        string value = url.Trim();
        if (value.Length == 0)
        {
            return false;
        }
        foreach (char c in value)
        {
            if (char.IsControl(c))
            {
                return false;
            }
        }
        // Rejects "//host/x" and backslash forms that a browser can resolve to another host, even
        // though they look relative.
        if (value.StartsWith("//") || value.StartsWith("/\\") || value.StartsWith("\\"))
        {
            return false;
        }
        Uri uri;
        if (!Uri.TryCreate(value, UriKind.RelativeOrAbsolute, out uri))
        {
            return false;
        }
        // Relative values such as "list.aspx?id=3" stay on this host and are accepted.
        if (!uri.IsAbsoluteUri)
        {
            return true;
        }
        return (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
            && string.Equals(uri.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase);
    }
   
}
