/*
 * Handles the admin login form: it checks the submitted check code against the value in session,
 * and checks the user name and MD5-hashed password against the tAdmin table over OleDb. On success
 * it sets the session and forms-auth ticket, records the login time, IP and count, and redirects
 * to the manage page; otherwise it shows an error label.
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


public class Admin_Deep_Login : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected TextBox txtUserName;
    protected RequiredFieldValidator rfv_UserName;
    protected TextBox txtPassWord;
    protected RequiredFieldValidator rfv_PassWord;
    protected TextBox txtChkcode;
    protected RequiredFieldValidator rfv_Chkcode;
    protected Button btnLogin;
    protected Label OKInfo;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void btnLogin_Click(object sender, EventArgs e)
    {
        // The cleaned name is reused in both the select and the update, so their WHERE clauses
        // match the same row.
        string userName = txtUserName.Text.Replace(" ", "").Replace("'", "");
        // The stored fpassword must hold the MD5 hex digest of the space-stripped password, or no
        // row matches.
        string passWord = FormsAuthentication.HashPasswordForStoringInConfigFile(txtPassWord.Text.Replace(" ", ""), "MD5");
        string strConn = System.Web.Configuration.WebConfigurationManager.ConnectionStrings["connStr"].ConnectionString;
        OleDbConnection cn = new OleDbConnection(strConn);
        cn.Open();
        string strSqlSelect = "select * from tAdmin where fuserName=? and fpassword=? ";
        OleDbCommand cmSelect = new OleDbCommand(strSqlSelect, cn);
        // OleDb binds by position to the ? markers, so parameters must be added in the same order
        // as the markers; their names are ignored.
        cmSelect.Parameters.AddWithValue("@fuserName", userName);
        cmSelect.Parameters.AddWithValue("@fpassword", passWord);
        OleDbDataReader dr = cmSelect.ExecuteReader();

        // Outcomes: wrong code gives the code-error message; right code with a matching row logs
        // in; right code with no row falls to the else branch.
        if (txtChkcode.Text != (string)Session["CheckCode"] || dr.Read() == true)   // 验证码错误时不查用户名和密码
        {
            if (txtChkcode.Text == (string)Session["CheckCode"])
            {
                // Stores the raw textbox text, not the cleaned userName.
                Session["adminName"] = txtUserName.Text;
                OKInfo.Text = "登陆成功！！！";
                System.Web.Security.FormsAuthentication.RedirectFromLoginPage(txtUserName.Text, false);
                string strSqlUpdate = "update tAdmin set flastLoginTime=?,flastLoginIP=?,floginTimes=floginTimes+1 where fuserName=? and fpassword=? ";
                OleDbCommand cmUpdate = new OleDbCommand(strSqlUpdate, cn);
                cmUpdate.Parameters.AddWithValue("@flastLoginTime", System.DateTime.Now.ToString());
                // A null client address is stored as DBNull.
                cmUpdate.Parameters.AddWithValue("@flastLoginIP", (object)Request.UserHostAddress ?? DBNull.Value);
                cmUpdate.Parameters.AddWithValue("@fuserName", userName);
                cmUpdate.Parameters.AddWithValue("@fpassword", passWord);
                cmUpdate.ExecuteNonQuery();
                Response.Redirect("DeepManage/manage.aspx");
            }
            else
            { OKInfo.Text = "验证码错误！！！"; }

        }
        else
        {
            Session["adminName"] = null;
            OKInfo.Text = "用户名或密码错误，登陆不成功！！！";

        }
        dr.Close();
        cn.Close();
    }
}
