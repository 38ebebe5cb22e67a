/*
 * Shows the import/export dashboard to users who hold the import/export function, setting the
 * breadcrumb, menu and header text on every request and writing a view audit only on the first
 * load that is neither a callback nor a postback.
 */
using System;
using time.track.logic;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;

public partial class DashboardImportExport : BasePageExtended
{

    #region PAGE EVENTS

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalImportExport)) return;

        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("DashboardImportExport");
        }
    }

    #endregion

    #region FOMRAT AND FILL

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.ImportExport, "");
        SetActiveMenuItems("ParentImportExport", "ParentImportExport");

        PageHeaderLabel.Text = Resx.ImportExport;
    }


   

    #endregion
}
