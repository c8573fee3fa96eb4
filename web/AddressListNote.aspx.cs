/*
 * Shows one tAddressList row in the dvAddressList view, chosen by the numeric "id" query value. A
 * missing or non-numeric id sends the request to index.aspx instead. IsNumeric checks the id
 * first, so Page_Load can convert it for a parameterized query without a format error.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

public partial class AddressListNote : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // This check runs on postbacks too, so a bad id never reaches the query. Server.Transfer
        // stops this page, so the code below does not run for it.
        if (!IsNumeric(Request.QueryString["id"]))
        {
            Server.Transfer("index.aspx");
        }

        if (!IsPostBack)
        {
            string strId = Request.QueryString["id"];
            string strconn = System.Configuration.ConfigurationManager.ConnectionStrings["connStr"].ConnectionString;
            OleDbConnection myConnection = new OleDbConnection(strconn);
            myConnection.Open();
            // OLE DB placeholders are positional, so only the order of the added parameter
            // matters, not its name "fid".
            string strSql = "select * from tAddressList where fid=?";
            OleDbCommand myCommand = new OleDbCommand(strSql, myConnection);
            myCommand.Parameters.AddWithValue("fid", System.Convert.ToInt32(strId));
            OleDbDataReader myReader = myCommand.ExecuteReader();
            dvAddressList.DataSource = myReader;
            dvAddressList.DataBind();
            myConnection.Close();
            lt_AD.Text =
                   "<script src=\"http://un.so.gougou.com/js/SearchView.js\" charset=\"gbk\"></script><script> xprint(43599,702,210,440); </script>";
        }
    }

    /// <summary>
    /// Returns true only when the text parses as a 32-bit int. For example, "42", "-7" and " 42 "
    /// pass, while null, "", "4.2" and "3000000000" (overflow) return false.
    /// </summary>
    public bool IsNumeric(string oText)
    {
        if (oText == "" || oText == null)
        {
            return false;
        }
        
        try
        {
            System.Convert.ToInt32(oText);
            return true;
        }
        catch
        {
            return false;
        }
    }
}
