using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Linq;

/// <summary>
/// Master page layout whose content placeholders (head, cphContent, cphSideBar, cphHide) receive
/// markup from the content pages that use it.
/// </summary>
public class themes_AddressList : System.Web.UI.MasterPage
{
    protected ContentPlaceHolder head;
    protected HtmlHead Head1;
    protected ContentPlaceHolder cphContent;
    protected ContentPlaceHolder cphSideBar;
    protected ContentPlaceHolder cphHide;
    protected HtmlForm form1;

    /// <summary>
    /// Casts the current request's profile on every read, so a profile of another type throws
    /// InvalidCastException.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }

    /// <summary>
    /// Read from Context on each access, giving the application object serving this request.
    /// </summary>
    protected HttpApplication ApplicationInstance
    {
        get
        {
            return Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {

    }    
}
