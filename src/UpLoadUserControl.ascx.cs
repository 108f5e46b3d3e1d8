/*
 * Saves .zip files posted with the request into an upload folder chosen by the DataExchangeKind
 * the host sets, then reports each file's result in a browser alert. The upload button builds the
 * folder path under the application root and then runs the upload loop. The loop saves each
 * accepted file, overwriting any file of the same name. After each save, UploadFiled subscribers
 * may return script to show in place of the default success alert. The control also exposes its
 * two check boxes and sets its text box through FileList.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class UpLoadUserControl : System.Web.UI.UserControl
{
   
    /// <summary>
    /// Set only through the write-only DataExchangeKind property; its name selects the upload
    /// folder, and if it is never set the enum's default value is used.
    /// </summary>
    private DataExchangeKind m_DataExchangeKind;

    /// <summary>
    /// The handler returns script to register on the page, or a null or empty string to keep the
    /// default success alert.
    /// </summary>
    public delegate string UploadFiledEventHandler(object sender, string filename);

    public event UploadFiledEventHandler UploadFiled;

    private string m_FileList = string.Empty;

    public string FileList
    {
        set
        {
            this.TextBox1.Text = value;
        }
        
    }

    private DataExchangeCommand m_CommandName = DataExchangeCommand.Export;
    public DataExchangeCommand CommandName
    {
        get
        {
            return m_CommandName;
        }

        set
        {
            m_CommandName = value;
        }
    }

    public CheckBox UploadOperator
    {
        get
        {
            return this.CheckUploadOperator;
        }
    }

    public CheckBox ReconveImport
    {
        get
        {
            return this.CheckReconveImport;

        }
    }

    public DataExchangeKind DataExchangeKind
    {
        set
        {
            m_DataExchangeKind = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Set by UploadButton_Click before UploadFile runs; each destination path is built from it.
    /// </summary>
    private string filepath = string.Empty;
    protected void UploadButton_Click(object sender, EventArgs e)
    {
        filepath = System.IO.Path.Combine(Server.MapPath(Request.ApplicationPath), DirectoryHelper.GetUPLoadPath(m_DataExchangeKind.ToString()));
        if (filepath != string.Empty)
        {
            UploadFile();
        }

    }

    //上传用户文件
    private bool UploadFile()
    {
        // Request.Files holds every file input in the request, not only this control's, so each
        // posted file in the form is processed.
        System.Web.HttpFileCollection uploadFiles = System.Web.HttpContext.Current.Request.Files;

        try
        {
            for (int i = 0; i < uploadFiles.Count; i++)
            {
                System.Web.HttpPostedFile postedFile = uploadFiles[i];
                // GetFileName strips the client's path, so only the bare name is appended to the
                // folder.
                string fileName = System.IO.Path.GetFileName(postedFile.FileName);

                string msg = string.Empty;
                if (fileName != string.Empty)
                {
                    System.IO.FileInfo outFile = new System.IO.FileInfo(fileName);
                    // ToLower makes the check case-insensitive, so DATA.ZIP is accepted; any other
                    // extension gets an alert.
                    if (outFile.Extension.ToLower() == ".zip")
                    {
                        string destFile = filepath + "\\" + fileName;

                        // Clearing attributes such as read-only on an existing file lets SaveAs
                        // overwrite it.
                        if (System.IO.File.Exists(destFile))
                        {
                            System.IO.File.SetAttributes(destFile, System.IO.FileAttributes.Normal);
                        }

                        postedFile.SaveAs(destFile);

                        if (UploadFiled != null)
                        {
                            msg = UploadFiled(this, fileName);
                        }

                        if (string.IsNullOrEmpty(msg))
                        {
                            // Each script is registered under a new GUID key, so several files in
                            // one request each get their own alert and none replaces another.
                            this.Page.RegisterStartupScript(Guid.NewGuid().ToString(), "<script>alert('上传文件成功!');top.HidenWait();</script>");
                        }
                        else
                        {
                            this.Page.RegisterStartupScript(Guid.NewGuid().ToString(), msg);
                        }
                       
                    }
                    else
                    {
                        this.Page.RegisterStartupScript(Guid.NewGuid().ToString(), "<script>alert('请先选择合适的文件!');top.HidenWait();</script>");
                    }
                }
                else
                {
                    // An empty file input also triggers this alert, once for each such input.
                    this.Page.RegisterStartupScript(Guid.NewGuid().ToString(), "<script>alert('请先选择上传文件');top.HidenWait();</script>");
                }
            }
            return true;
        }
        catch (Exception)
        {
            // Any failure, including one thrown by the UploadFiled handler, shows a failure alert
            // and hides the wait message. Files already saved stay.
            this.Page.RegisterStartupScript(Guid.NewGuid().ToString(), "<script>alert('上传文件失败!');top.HidenWait();</script>");
            return false;
        }
    }


}
