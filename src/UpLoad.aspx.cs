/*
 * Saves uploaded .zip files into a folder chosen by the DataExchangeKind request value.
 * UploadButton_Command builds that folder path first and then calls UploadFile, which reads it
 * from the filepath field. Each posted file is checked and saved on its own, and the page shows a
 * browser alert for each outcome through startup scripts.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;

/// <summary>
///
/// 附件上传
///
/// </summary>
public partial class resources_upLoad_UpLoad : System.Web.UI.Page
{
    string DataExchangeKind = string.Empty;

    private void Page_Load(object sender, System.EventArgs e)
    {
    }

    #region Web 窗体设计器生成的代码
    override protected void OnInit(EventArgs e)
    {
        //
        // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
        //
        InitializeComponent();
        // InitializeComponent runs during Init, so the Load and button Command handlers are
        // attached before those events fire.
        base.OnInit(e);
    }

    /// <summary>
    ///		设计器支持所需的方法 - 不要使用代码编辑器修改
    ///		此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        this.ID = "Upload";
        this.Load += new System.EventHandler(this.Page_Load);
        this.UploadButton.Command += new CommandEventHandler(this.UploadButton_Command);
    }
    #endregion

    /// <summary>
    /// Assigned in UploadButton_Command and read by UploadFile, so it must be set before UploadFile
    /// runs.
    /// </summary>
    string filepath = string.Empty;

    string FileName = string.Empty;

    /// <summary>
    /// 附件上传
    /// </summary>

    private void UploadButton_Command(Object sender, CommandEventArgs e)
    {
        // The indexer searches the query string, form, cookies and server variables, in that
        // order.
        DataExchangeKind = Request["DataExchangeKind"].ToString();
        // The application's physical root is joined with the kind's upload folder; for example,
        // root C:\site and folder a\b give C:\site\a\b.
        filepath = Path.Combine(Server.MapPath(Request.ApplicationPath), DirectoryHelper.GetUPLoadPath(DataExchangeKind));
        UploadFile();
    }

    #region 上传文件
    /// <summary>
    /// 上传文件
    /// </summary>
    private bool UploadFile()
    {
        // 获得上传文件
        HttpFileCollection uploadFiles = HttpContext.Current.Request.Files;
        try
        {
            // Each posted file gets its own alert; every alert uses a new GUID as its key, so no
            // alert replaces another.
            for (int i = 0; i < uploadFiles.Count; i++)
            {
                // 获得待上传的文件
                HttpPostedFile postedFile = uploadFiles[i];

                // 如果有上传文件
                if (System.IO.Path.GetFileName(postedFile.FileName) != string.Empty)
                {
                    // 设置文件保存路径
                    string saveName = System.IO.Path.GetFileName(postedFile.FileName);

                    // 只保存 .zip 文件
                    if (System.IO.Path.GetExtension(saveName).ToLower() == ".zip")
                    {
                        // 保存
                        postedFile.SaveAs(filepath + "\\" + saveName);
                        this.Page.RegisterStartupScript(System.Guid.NewGuid().ToString(), "<script>alert('上传文件成功!')</script>");
                    }
                    else
                    {
                        this.Page.RegisterStartupScript(System.Guid.NewGuid().ToString(), "<script>alert('请先选择合适的文件!')</script>");
                    }
                }
                else
                {
                    this.Page.RegisterStartupScript(System.Guid.NewGuid().ToString(), "<script>alert('请先选择上传文件')</script>");
                }
            }
            // true means no exception occurred, even if some files were rejected.
            return true;
        }
        catch (Exception)
        {
            // Any exception stops the loop; files saved before it stay on disk.
            this.Page.RegisterStartupScript(System.Guid.NewGuid().ToString(), "<script>alert('上传文件失败!')</script>");
            return false;
        }
    }
    #endregion
}
