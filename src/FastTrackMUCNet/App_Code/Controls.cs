/*
 * Holds the site's web controls. Most of them are empty subclasses. PageMenuMUC adds a localized
 * string to its content as raw markup. FTReportGridUC binds a DataTable to its grid and sets cell
 * widths from a comma-separated list. It sends already rendered markup either as an Excel download
 * or as an HTML email. The host page handles row, paging, export and email actions through the
 * public events, which the control wires up in OnInit.
 */
using System;
using System.Data;
using System.IO;
using System.Net.Mail;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FTWebControl
{
    public class FTWebLinkButton : LinkButton
    {
    }
}

public class UserControls_HeaderMUC : UserControl
{
}

public class UserControls_PopupHeader : UserControl
{
}

public class UserControls_FooterMUC : UserControl
{
}

public class PageMenuMUC : UserControl
{
    public void CreatePageMenu(string strMenuName)
    {
        // The string comes from the global "ColumnNames" resources, or is strMenuName itself when
        // there is no entry, and it is not encoded.
        Controls.Add(new LiteralControl(GenericBL.ResourceManager.GetCultureSpecificNames(strMenuName)));
    }
}

public class FTReportGridUC : UserControl
{
    protected GridView gvReport;
    protected Panel pnlControls;
    protected TextBox txtEmail;
    protected ImageButton ibtnExport;
    protected Button btnEmail;

    public event EventHandler<GridViewRowEventArgs> gvRowEvent;
    public event EventHandler<GridViewPageEventArgs> gvPageEvent;
    public event EventHandler<ImageClickEventArgs> gvExportEvent;
    public event EventHandler<EventArgs> gvEmailEvent;

    /// <summary>
    /// Widths are matched to cells by position. For example, "100px,20%" makes the first cell 100
    /// pixels wide and the second 20 percent, and extra widths or cells are skipped.
    /// </summary>
    public string ColumnSize = string.Empty, EmailSubject;

    public bool ViewControls
    {
        set { pnlControls.Visible = value; }
    }

    public bool GridPaging
    {
        set { gvReport.AllowPaging = value; }
    }

    public int BorderWidth
    {
        set { gvReport.BorderWidth = value; }
    }

    public GridView ReportGrid
    {
        get { return gvReport; }
    }

    public void BindReportGrid(DataTable objDataTable)
    {
        gvReport.DataSource = objDataTable;
        gvReport.DataBind();
    }

    public void ReportGridPageChange(DataTable objDataTable, int iPageIndex)
    {
        // The page index is set before rebinding so that DataBind renders the requested page.
        gvReport.PageIndex = iPageIndex;
        BindReportGrid(objDataTable);
    }

    public void ExportReportGrid(StringWriter objWriter, DataTable objDataTable, string strFileName)
    {
        Response.ContentType = "application/vnd.ms-excel";
        Response.AddHeader("Content-Disposition", "attachment; filename=" + strFileName + ".xls");
        Response.Write(objWriter);
        // The output is flushed, then further content is suppressed and the request is completed,
        // so the page's own markup does not follow the file.
        Response.Flush();
        Response.SuppressContent = true;
        Context.ApplicationInstance.CompleteRequest();
    }

    public void EmailReportGrid(StringWriter objWriter, DataTable objDataTable)
    {
        // The default SmtpClient takes its host and sender from the application's mail settings.
        new SmtpClient().Send(new MailMessage { To = { txtEmail.Text }, Subject = EmailSubject, Body = objWriter.ToString(), IsBodyHtml = true });
    }

    private void gvReport_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        string[] arrColumnSize = ColumnSize.Split(',');
        for (int i = 0; i < arrColumnSize.Length && i < e.Row.Cells.Count; i++)
        {
            e.Row.Cells[i].Width = Unit.Parse(arrColumnSize[i]);
        }
        gvRowEvent(sender, e);
    }

    protected override void OnInit(EventArgs e)
    {
        // Wiring the handlers in OnInit attaches them before postback events fire later in the
        // page life cycle.
        gvReport.RowDataBound += gvReport_RowDataBound;
        gvReport.PageIndexChanging += (sender, args) => gvPageEvent(sender, args);
        ibtnExport.Click += (sender, args) => gvExportEvent(sender, args);
        btnEmail.Click += (sender, args) => gvEmailEvent(sender, args);
        base.OnInit(e);
    }
}
