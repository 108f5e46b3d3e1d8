/*
 * User control that passes clicks on its ButDataExchange button to DataExchangeButtonClick
 * subscribers, with the button as sender. The host can set the button's caption and store a
 * DataExchangeCommand, which starts as Export.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class HeadUserControl : System.Web.UI.UserControl
{
    public delegate void DataExchangeButtonClickEventHander(object sender, EventArgs e);

    public event DataExchangeButtonClickEventHander DataExchangeButtonClick;

    public string DataExchangeButtonText
    {
        // Write-only: the caption goes straight to the button and cannot be read back through this
        // property.
        set
        {
            this.ButDataExchange.Text = value;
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

    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void ButDataExchange_Click(object sender, EventArgs e)
    {
            // With no subscriber attached, a click has no effect.
            if (DataExchangeButtonClick != null)
            {
                DataExchangeButtonClick(sender, e);
            }
    }
}
