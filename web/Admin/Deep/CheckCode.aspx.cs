/*
 * Makes a four-digit code, stores it in the session under CheckCode, the key the login check
 * compares against, and returns the code drawn as an uncached PNG image.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;

public class Admin_Deep_CheckCode : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Next(1000, 10000) excludes its upper bound, so the code is always between 1000 and 9999
        // and always has four digits.
        string checkCode = new Random().Next(1000, 10000).ToString();
        Session["CheckCode"] = checkCode;
        Bitmap image = new Bitmap(50, 22);
        Graphics g = Graphics.FromImage(image);
        g.Clear(Color.White);
        g.DrawString(checkCode, new Font(FontFamily.GenericSansSerif, 12), Brushes.Black, 2, 2);
        MemoryStream ms = new MemoryStream();
        image.Save(ms, ImageFormat.Png);
        g.Dispose();
        image.Dispose();
        // NoCache makes every request fetch a fresh image, so the image shown matches the code
        // just stored in the session.
        Response.Cache.SetCacheability(HttpCacheability.NoCache);
        Response.ContentType = "image/png";
        Response.BinaryWrite(ms.ToArray());
    }
}
