/*
 * Lists every row of tAddressList in a grid and deletes the rows whose checkboxes are ticked. Bind
 * fills the grid on the first request and again after a delete that removed at least one row. The
 * header checkbox copies its state to each row's cbDel box. btnDel_Click builds one parameterised
 * IN list from the ticked rows, and takes their keys from the fid data keys that Bind sets on the
 * grid.
 */
using System;

using System.Data.OleDb;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_Do_AddressList_AddressList_Manage : System.Web.UI.Page
{
    string connStr = System.Web.Configuration.WebConfigurationManager.ConnectionStrings["connStr"].ConnectionString;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Binding only on the first request keeps a postback from overwriting the checkboxes
            // the user ticked.
            Bind();
        }
    }
    protected void cbSelect_CheckedChanged(object sender, EventArgs e)
    {
        // Sets each row's cbDel to the header box's state, so ticking it selects all rows and
        // unticking it clears them all.
        for (int i = 0; i < GVaddressList.Rows.Count; i++)
        {
            ((CheckBox)GVaddressList.Rows[i].FindControl("cbDel")).Checked = cbSelect.Checked;
        }
    }
    /// <summary>
    /// 绑定数据
    /// </summary>
    private void Bind()
    {
        OleDbConnection conn = new OleDbConnection(connStr);
        conn.Open();
        string sqlStr = "select * from tAddressList";
        OleDbCommand cmd = new OleDbCommand(sqlStr, conn);
        this.GVaddressList.DataSource = cmd.ExecuteReader();
        // fid becomes each row's data key, and btnDel_Click reads DataKeys[i] by the same row
        // index to find the record to delete.
        this.GVaddressList.DataKeyNames = new string[] { "fid" };
        this.GVaddressList.DataBind();
        conn.Close();
    }
    protected void btnDel_Click(object sender, EventArgs e)
    {

        string placeholders = "";
        ArrayList fids = new ArrayList();
        for (int i = 0; i < GVaddressList.Rows.Count; i++)
        {
            if (((CheckBox)GVaddressList.Rows[i].FindControl("cbDel")).Checked)
            {
                // One ? and one key are added per ticked row, in the same order, because OleDb
                // binds ? parameters by position. For example, ticking rows 0 and 2 gives "?,?,"
                // and fids [key0, key2].
                placeholders += "?,";
                fids.Add(GVaddressList.DataKeys[i].Value);
            }
        }
        if (placeholders != "")
        {
            OleDbConnection conn = new OleDbConnection(connStr);
            conn.Open();
            // TrimEnd drops the trailing comma, so "?,?," becomes "?,?" inside the IN list.
            string sqlStr = "delete from tAddressList where fid in (" + placeholders.TrimEnd(',') + ")";
            OleDbCommand cmd = new OleDbCommand(sqlStr, conn);
            foreach (object key in fids)
            {
                cmd.Parameters.AddWithValue("?", key);
            }
            int result = cmd.ExecuteNonQuery();
            conn.Close();
            // result is the number of deleted rows, and the grid is reloaded only when at least
            // one row went.
            if (result > 0)
            {
                Response.Write("<script>alert('删除成功！！')</script>");
                Bind();
            }
            else
            {
                Response.Write("<script>alert('未删除！！')</script>");
            }
        }
        else
        {
            Response.Write("<script>alert('请选择删除项！！')</script>");
        }
    }
}
