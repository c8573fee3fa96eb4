/*
 * Deletes the tAdmin row whose fid matches the id query value and shows the result in a label. The
 * manage page links here.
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

public class admin_adminUser_adminUser_del : System.Web.UI.Page
{
	protected Label delOKInfo;

	protected void Page_Load(object sender, EventArgs e)
	{
		string del_ID = Request.QueryString["id"];
		// Without an id parameter nothing is queried and the label keeps its markup text.
		if (del_ID != null)
		{
			string connStr = WebConfigurationManager.ConnectionStrings["connStr"].ConnectionString;
			OleDbConnection conn = new OleDbConnection(connStr);
			conn.Open();
			string sql = "delete from tAdmin where fid=?";
			OleDbCommand cmd = new OleDbCommand(sql, conn);
			cmd.Parameters.AddWithValue("@fid", del_ID);
			int isOk = cmd.ExecuteNonQuery();
			// Zero affected rows, for example an id already removed, gives the failure message.
			if (isOk > 0)
			{
				delOKInfo.Text = "删除成功！！！";
			}
			else
			{
				delOKInfo.Text = "删除不成功！！！";
			}
			conn.Close();
		}
	}
}
