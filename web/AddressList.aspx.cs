/*
 * On first load, reads every row of tAddressList over an OLE DB connection from the "connStr"
 * connection string and binds the rows to the gvAddressList grid. It then sets the lt_AD literal
 * to fixed external script markup.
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

public partial class AddressList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the initial request queries and binds; postbacks skip both steps.
        if (!IsPostBack)
        {
            string strconn = System.Configuration.ConfigurationManager.ConnectionStrings["connStr"].ConnectionString;
            OleDbConnection myConnection = new OleDbConnection(strconn);
            myConnection.Open();
            string strSql = "select * from tAddressList";
            OleDbCommand myCommand = new OleDbCommand(strSql, myConnection);
            OleDbDataReader myReader = myCommand.ExecuteReader();
            // DataBind must run before Close, because the reader pulls rows from the still-open
            // connection.
            gvAddressList.DataSource = myReader;
            gvAddressList.DataBind();
            myConnection.Close();
            lt_AD.Text =
                  "<script src=\"http://un.so.gougou.com/js/SearchView.js\" charset=\"gbk\"></script><script> xprint(43599,702,210,440); </script>";
        }
    }
}
