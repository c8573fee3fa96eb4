/*
 * Lists every tAdmin row in a repeater on the first request. For each row it also builds the
 * delete cell: a link to adminUser_del.aspx carrying the row's id, or grey plain text for the
 * signed-in user's own row.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using System.Web.Configuration;

public class admin_adminUser_adminUser_Manage : System.Web.UI.Page
{
	protected Repeater adminUserRepeater;

	protected void Page_Load(object sender, EventArgs e)
	{
	    
		// The query runs only on the first request, not on postbacks.
		if (!IsPostBack)
		{
			string connStr = WebConfigurationManager.ConnectionStrings["connStr"].ConnectionString;
			OleDbConnection conn = new OleDbConnection(connStr);
			conn.Open();
			OleDbCommand cmd = new OleDbCommand("select * from tAdmin", conn);
			// DataBind reads the open data reader, so the connection must stay open until binding
			// has finished.
			adminUserRepeater.DataSource = cmd.ExecuteReader();
			adminUserRepeater.DataBind();
			conn.Close();
		}
		
	}
    
	/// <summary>
	/// Uses a case-sensitive Equals against the authenticated name. For a row "admin" while "admin"
	/// is signed in, it returns grey text; any other name gets a link such as
	/// adminUser_del.aspx?id=7.
	/// </summary>
	protected string isDelete(object userName, object id)
	{
		string resu = "";
		string adminName = userName.ToString();
		if (adminName.Equals(HttpContext.Current.User.Identity.Name))
		{  
			// 不许删除自己
			resu = "<font color='999999'>删除</font>";
		}
		else
		{
			resu = "<a href='adminUser_del.aspx?id=" + id.ToString() + "'>删除</a>";
		}
		return resu;
	}

}
