/*
 * Shows the logged-in user's broker messages in a shared report grid control, loading them through
 * the trading layer with the session user's connection string, user id and group id. Page_Load
 * wires the grid's row, paging, export and e-mail events on every request but binds data only on
 * the first request. Paging, export, e-mail and refresh each fetch the table again instead of
 * keeping it between requests. Export and e-mail switch paging off so the rendered HTML holds
 * every row, then switch it back on. Page_Load, the data load and the grid handlers log exceptions
 * rather than rethrowing them.
 */
using System;
using System.Data;
using System.IO;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using FT.GenericBL;
using FT;

public class BrokerMessages : FT.BasePage, System.Web.SessionState.IRequiresSessionState
{
    protected UserControls_HeaderMUC HUC;
    protected UserControls_PopupHeader PopupHeader1;
    protected FTWebControl.FTWebLinkButton lnkRefresh;
    protected HtmlGenericControl divRefresh;
    protected FTReportGridUC FTReportGridUC1;
    protected PageMenuMUC PMUC1;
    protected UserControls_FooterMUC FUC;
    protected HtmlForm frmBrokerMessages;

    private FT.TradingBL.User objUser;

    protected string strCSS = string.Empty;
    protected bool IsMobileRequest = false, IsTabletRequest = false;
    /// <summary>
    /// Holds the HTML-decoded iFlag query value, and stays empty when that parameter is absent.
    /// </summary>
    protected string strMsgFlag = string.Empty;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            IsMobileRequest = Utility.IsMobileDevice();
            IsTabletRequest = Utility.IsTabletDevice();

            strCSS = Utility.IncludeCSS("Grid");

            if (Request.QueryString.Count > 0 && Request.QueryString["iFlag"] != null)
            {
                strMsgFlag = System.Web.HttpUtility.HtmlDecode(Request.QueryString["iFlag"]);
            }

            // On mobile or tablet requests the page menu is built and the grid is given three
            // narrower column widths.
            if (IsMobileRequest || IsTabletRequest)
            {
                PMUC1.CreatePageMenu("Reports");
                FTReportGridUC1.ColumnSize = "10%,20%,40%";
            }

            // Event subscriptions are not kept between requests, so they are attached on postbacks
            // too; otherwise paging, export and e-mail raised by the grid on postback would reach
            // no handler.
            FTReportGridUC1.gvRowEvent += new EventHandler<GridViewRowEventArgs>(FTReportGridUC1_gvRowEvent);

            FTReportGridUC1.gvPageEvent += new EventHandler<GridViewPageEventArgs>(FTReportGridUC1_gvPageEvent);

            FTReportGridUC1.gvExportEvent += new EventHandler<ImageClickEventArgs>(FTReportGridUC1_gvExportEvent);

            FTReportGridUC1.gvEmailEvent += new EventHandler<EventArgs>(FTReportGridUC1_gvEmailEvent);

            if (!this.Page.IsPostBack)
            {
                FTReportGridUC1.ViewControls = true;
                FTReportGridUC1.BindReportGrid(BindBrokerMessages());
            }
        }
        catch (Exception Ex)
        {
            ErrorLog.WriteLog("BrokerMessages.aspx", "Page_Load", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, Ex);
        }
    }

    private DataTable BindBrokerMessages()
    {
        // Stays null if the fetch throws, and that null is then what callers pass to the grid.
        DataTable objDataTable = null;

        try
        {
            // The user is read again from the session on every call.
            objUser = FT.SessionManager.GetLoggedinUser;

            objDataTable = FT.TradingBL.Reports.GetBrokerMessages(objUser.UserInfo.OMConString, objUser.UserId, objUser.GroupId);

        }
        catch (Exception ex)
        {
            ErrorLog.WriteLog("BrokerMessages.aspx", "BindBrokerMessages", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
        }

        return objDataTable;
    }

    private void FTReportGridUC1_gvRowEvent(object sender, GridViewRowEventArgs e)
    {
        // Only header cells are changed: each header text is swapped for its culture-specific
        // name.
        if (e.Row.RowType == DataControlRowType.Header)
        {
            for (int i = 0; i < e.Row.Cells.Count; i++)
            {
                string strHeader = GenericBL.ResourceManager.GetCultureSpecificNames(e.Row.Cells[i].Text);
                e.Row.Cells[i].Text = strHeader;
            }
        }
    }

    private void FTReportGridUC1_gvPageEvent(object sender, GridViewPageEventArgs e)
    {
        try
        {
            // Reloads the full table and lets the grid show the requested page of it.
            FTReportGridUC1.ReportGridPageChange(BindBrokerMessages(), e.NewPageIndex);
        }
        catch (Exception Ex)
        {
            ErrorLog.WriteLog("BrokerMessages.aspx", "FTReportGridUC1_gvPageEvent", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, Ex);
        }
    }

    private void FTReportGridUC1_gvExportEvent(object sender, ImageClickEventArgs e)
    {
        try
        {
            // With paging off, rendering includes every row rather than the current page. Paging
            // is turned back on after rendering, before the export call, so later postbacks page
            // normally again.
            FTReportGridUC1.GridPaging = false;
            FTReportGridUC1.BorderWidth = 1;
            DataTable objDataTable = BindBrokerMessages();
            FTReportGridUC1.BindReportGrid(objDataTable);
            StringWriter stringWrite = new StringWriter();
            HtmlTextWriter htmlWrite = new HtmlTextWriter(stringWrite);
            FTReportGridUC1.ReportGrid.RenderControl(htmlWrite);
            FTReportGridUC1.GridPaging = true;
            FTReportGridUC1.ExportReportGrid(stringWrite, objDataTable, "BrokerMessages");
        }
        catch (Exception Ex)
        {
            ErrorLog.WriteLog("BrokerMessages.aspx", "FTReportGridUC1_gvExportEvent", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, Ex);
        }
    }

    public override void VerifyRenderingInServerForm(Control control)
    {
        // Do not remove this override.

        // Rendering the grid outside of the page's form tag for export or e-mail
        // would otherwise raise an exception.
    }

    private void FTReportGridUC1_gvEmailEvent(object sender, EventArgs e)
    {
        try
        {
            // Same flow as export, but without the border change, and the HTML is handed to the
            // e-mail call under a fixed subject.
            FTReportGridUC1.GridPaging = false;
            DataTable objDataTable = BindBrokerMessages();
            FTReportGridUC1.BindReportGrid(objDataTable);
            StringWriter stringWrite = new StringWriter();
            HtmlTextWriter htmlWrite = new HtmlTextWriter(stringWrite);
            FTReportGridUC1.ReportGrid.RenderControl(htmlWrite);
            FTReportGridUC1.GridPaging = true;
            FTReportGridUC1.EmailSubject = "Broker Messages";
            FTReportGridUC1.EmailReportGrid(stringWrite, objDataTable);
        }
        catch (Exception Ex)
        {
            ErrorLog.WriteLog("BrokerMessages.aspx", "FTReportGridUC1_gvEmailEvent", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, Ex);
        }
    }

    protected void lnkRefresh_Click(object sender, EventArgs e)
    {
        FTReportGridUC1.BindReportGrid(BindBrokerMessages());
        // The refresh area is hidden once the grid has been rebound with current data.
        divRefresh.Style.Add("display", "none");
    }

    protected void btnBack_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/LBS/NetNetM.aspx?MenuId=506&Page=General");
    }
}
