/*
 * Searches the address list table on the column picked in the drop-down and shows matches, sorted
 * by fName, in the hosting page's address grid when the search button is clicked.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Data.OleDb;

public class include_include_searchBar :System.Web.UI.UserControl
{
    protected TextBox tbSearchValue;
    protected DropDownList ddlFieldName;
    protected Button btn_search;
    protected RequiredFieldValidator RequiredFieldValidator1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void btn_search_Click(object sender, EventArgs e)
    {
        // The grid is found by ID inside the master page's "cphContent" placeholder, so the host
        // page must use that master and contain "gvAddressList".
        GridView source = (GridView)Parent.Page.Master.FindControl("cphContent").FindControl("gvAddressList");
        string connection = System.Web.Configuration.WebConfigurationManager.ConnectionStrings["connStr"].ConnectionString;
        OleDbConnection con = new OleDbConnection(connection);
        con.Open();

        string sql;
        OleDbCommand cmd;
        // Stops, closing the connection, unless the selected value matches a list item, since that
        // value becomes the column name.
        if (ddlFieldName.Items.FindByValue(ddlFieldName.SelectedValue) == null)
        {
            con.Close();
            return;
        }
        sql = "select * from tAddressList where " + ddlFieldName.SelectedValue + " like ? order by fName asc";

        cmd = new OleDbCommand(sql, con);
        // OLE DB binds "?" by position, not name; wrapping in % makes a substring match, e.g.
        // "ann" finds "Joanne".
        cmd.Parameters.AddWithValue("?", "%" + tbSearchValue.Text + "%");
        source.DataSource = cmd.ExecuteReader();
        source.DataBind();
        // Closing comes after DataBind because binding reads rows from the open reader.
        con.Close();
     
    }
}
