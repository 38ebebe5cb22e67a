/*
 * Lets a user put canteen plates on a chosen menu for a given day, and shows the plates already
 * placed in a week. The year, month and week combos feed LoadWeekArrayListData, which builds the
 * Week objects in the field weeks and a matching week combo, so one combo index selects the same
 * entry in weeks. RefreshData loads the chosen menu's plates for that week into
 * dtCanteenMenuBuild, and Page_Load rebinds that table on each postback or callback. The add, edit
 * and grid-delete handlers write through DbMethods and then call RefreshData.
 */
using DevExpress.Web;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using static time.track.logic.Logic;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;

public partial class CanteenMenuBuild : BasePageExtended
{
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // The access check runs first; without the canteen module licence the page stops here
            // and nothing is loaded or bound.
            if (!ValidateUserAccess(null, TimeTrackLogic?.fLicence?.ModuleCanteen)) return;

            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("Construir menu");
                // Clearing the table on first load keeps the grid empty until Consult is pressed.
                dtCanteenMenuBuild = null;
                LoadInitData();
            }
            if (IsCallback || IsPostBack)
            {
                // Postbacks and callbacks such as paging or a row delete need the grid rebound to
                // the last loaded table; when nothing has been loaded yet the grid stays unbound.
                if (this.dtCanteenMenuBuild != null)
                {
                    this.ASPxGridView1.DataSource = this.dtCanteenMenuBuild;
                    this.ASPxGridView1.DataBind();
                }
            }
        }
        catch (Exception ex)
        {
            Log.Error(ex.Message, ex);
        }
    }

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(time.track.logic.Resources.Localization.Resx.Canteen,
            "Construir menu");
        SetActiveMenuItems("ParentCanteen", "CanteenMenuBuild");
        ConfigureGridResources(ASPxGridView1);
        PageHeaderLabel.Text = "Construir menu";
    }

    private void LoadInitData()
    {
        idsCanteenMenuPlates = "";

        // An empty id makes GetCanteenMenu return every menu, and the menu combo uses its id
        // column as the value.
        DataTable dtData = TimeTrackLogic.Logic.DbMethods.GetCanteenMenu("");

        ASPxComboBoxMenu.ValueField = "id";
        ASPxComboBoxMenu.TextField = "name";
        ASPxComboBoxMenu.DataSource = dtData;
        ASPxComboBoxMenu.DataBind();

        // Year and month must be filled before the week list, because LoadWeekArrayListData reads
        // their selected indexes; dtWeeks is created here because that method only clears and
        // refills it.
        LoadDataComboBoxYear();
        LoadComboMonth();

        dtWeeks = new DataTable();
        dtWeeks.Columns.Add("id", typeof(int));
        dtWeeks.Columns.Add("name", typeof(string));
        LoadWeekArrayListData();

        DataTable dtData2 = new DataTable();
        dtData2.Columns.Add("id", typeof(int));
        dtData2.Columns.Add("name", typeof(string));
        // Ids 0 to 6 are day offsets from the Monday that starts a week, added to Week.StartWeek
        // when plates are saved; the menu list page numbers days 1 (Sunday) to 7 (Saturday)
        // instead.
        dtData2.Rows.Add(0, Resx.Monday);
        dtData2.Rows.Add(1, Resx.Tuesday);
        dtData2.Rows.Add(2, Resx.Wednesday);
        dtData2.Rows.Add(3, Resx.Thursday);
        dtData2.Rows.Add(4, Resx.Friday);
        dtData2.Rows.Add(5, Resx.Saturday);
        dtData2.Rows.Add(6, Resx.Sunday);

        ASPxComboBoxDate.ValueField = "id";
        ASPxComboBoxDate.TextField = "name";
        ASPxComboBoxDate.DataSource = dtData2;
        ASPxComboBoxDate.DataBind();
        ASPxComboBoxDate.SelectedIndex = 0;
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/Canteen/CanteenMenuCreateEdit.aspx");
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        RefreshData();
    }

    private void RefreshData()
    {
        if (ASPxComboBoxMenu.SelectedItem == null)
        {
            ShowAlertBox("Tem de escolher um menu!", "Warning");
            return;
        }
        // The week combo index is used directly as an index into weeks; this works because
        // LoadWeekArrayListData rebuilds both together.
        Week weekSel = (Week)weeks[Convert.ToInt32(ASPxComboBoxWeek.SelectedIndex)];
        dtCanteenMenuBuild = TimeTrackLogic.Logic.DbMethods.GetCanteenMenuPlates(ASPxComboBoxMenu.Value.ToString(), weekSel.StartWeek, weekSel.StopWeek);
        this.ASPxGridView1.DataSource = this.dtCanteenMenuBuild;
        this.ASPxGridView1.DataBind();
    }

    protected void ASPxComboBoxMonth_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadWeekArrayListData();
    }

    private void LoadComboMonth()
    {
        if (TimeTrackLogic.Logic.Parameters.Months.Count > 0)
        {
            ASPxComboBoxMonth.Items.Clear();
            ASPxComboBoxMonth.Items.AddRange(TimeTrackLogic.Logic.Parameters.Months);
            // Index 0 is taken as January, so the current month is preselected; with no months
            // configured the combo is left unchanged.
            ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;
        }
    }

    private void LoadWeekArrayListData()
    {
        dtWeeks.Rows.Clear();
        // The year combo holds last, current and next year in that order, so index 1 gives the
        // current year.
        int idMonth = ASPxComboBoxMonth.SelectedIndex + 1;
        int idYear = ASPxComboBoxYear.SelectedIndex + (DateTime.Now.Year - 1);
        weeks = GetWeeks(new DateTime(idYear, idMonth, 1), DayOfWeek.Monday);
        int selectedIndex = 0;
        for (int i = 0; i < weeks.Count; i++)
        {
            // The week id is the week-of-year of day 1, 8, 15, 22 or 29; the 29th is only reached
            // when the month has five weeks, which needs at least 29 days.
            DateTime month = new DateTime(idYear, idMonth, (i * 7) + 1);
            int wc = System.Globalization.CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(month, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Monday);
            Week semanaActual = (Week)weeks[i];
            dtWeeks.Rows.Add(wc, semanaActual.WeekIntervalText);
            // The week containing the current moment is preselected; otherwise the first week
            // stays selected.
            if (DateTime.Now >= semanaActual.StartWeek && DateTime.Now <= semanaActual.StopWeek)
            {
                selectedIndex = i;
            }
        }
        this.ASPxComboBoxWeek.DataSource = dtWeeks;
        this.ASPxComboBoxWeek.ValueField = "id";
        this.ASPxComboBoxWeek.TextField = "name";
        this.ASPxComboBoxWeek.DataBind();
        this.ASPxComboBoxWeek.SelectedIndex = selectedIndex;
    }

    public ArrayList GetWeeks(DateTime month, DayOfWeek startOfWeek)
    {
        DateTime date = new DateTime(month.Year, month.Month, 1);

        // Shifts day 1 to a Monday: a month starting on Wednesday gives diff 1 - 3 = -2, so the
        // first week starts two days earlier, while one starting on Sunday gives diff 1, so the
        // first week starts on the 2nd.
        int diff = (int)startOfWeek - (int)month.DayOfWeek;
        date = date.AddDays(diff);
        DateTime first_week_date = date;

        ArrayList weeks = new ArrayList();
        DateTime currentWeek = first_week_date;
        int numberOfWeeksInMonth = GetNrWeeksInMonth(month.Year, month.Month);

        for (int i = 0; i < numberOfWeeksInMonth; i++)
        {
            if (i > 0) currentWeek = currentWeek.AddDays(7);
            DateTime weekEnd = currentWeek.AddDays(6);
            weeks.Add(new Week(TimeTrackLogic.Logic, currentWeek, weekEnd));
        }
        return weeks;
    }

    private int GetNrWeeksInMonth(int iYear, int iMonth)
    {
        int iNrWeeks = 0;
        DateTime dtAnalyze = new DateTime(iYear, iMonth, 1);
        // Counts days 1, 8, 15, 22 and 29 that fall inside the month, so a 28-day February gives 4
        // and any longer month gives 5.
        while (dtAnalyze.Month == iMonth)
        {
            iNrWeeks++;
            dtAnalyze = dtAnalyze.AddDays(7);
        }
        return iNrWeeks;
    }


    private void LoadDataComboBoxYear()
    {
        ASPxComboBoxYear.Items.Clear();
        ASPxComboBoxYear.Items.Add(Convert.ToString(DateTime.Now.Year - 1), DateTime.Now.Year - 1);
        ASPxComboBoxYear.Items.Add(Convert.ToString(DateTime.Now.Year), DateTime.Now.Year);
        ASPxComboBoxYear.Items.Add(Convert.ToString(DateTime.Now.Year + 1), DateTime.Now.Year + 1);
        ASPxComboBoxYear.SelectedIndex = 1;
    }

    protected void ASPxButtonAddMenu_Click(object sender, EventArgs e)
    {
        if (ASPxComboBoxMenu.SelectedItem == null)
        {
            ShowAlertBox("Tem de escolher um menu!", "Warning");
            return;
        }

        // Only nodes of the plate type are counted.
        List<Guid> selectedItems = SelectionTree.GetSelectedNodes(time.track.utils.Enums.TreeChildType.Plate);
        if (selectedItems.Count == 0)
        {
            ShowAlertBox("Tem de escolher pelo menos um prato!", "Warning");
            return;
        }

        Week weekSel = (Week)weeks[Convert.ToInt32(ASPxComboBoxWeek.SelectedIndex)];
        // The date is the week start plus the day offset: for a week starting Monday the 3rd,
        // Wednesday (id 2) gives the 5th.
        DateTime dateSel = weekSel.StartWeek.AddDays(Convert.ToInt32(ASPxComboBoxDate.Value));
        TimeTrackLogic.Logic.DbMethods.AddCanteenMenuPlates(ASPxComboBoxMenu.Value.ToString(), selectedItems.Select(x => x.ToString()).ToList(), dateSel, Convert.ToInt32(ASPxSpinEditSubmenuNumber.Value));

        // Clearing the tree selection and its dropdown text lets the next add start empty; the
        // week is then reloaded to show the new rows.
        this.SelectionTree.TreeDeps.UnselectAll(); ;
        this.SelectionTree.DdNodes.Text = "";

        RefreshData();
    }

    protected void ASPxButtonEditMenu_Click(object sender, EventArgs e)
    {
        ASPxButtonEditMenu.Enabled = false;

        if (ASPxComboBoxMenu.SelectedItem == null)
        {
            ShowAlertBox("Tem de escolher um menu!", "Warning");
            return;
        }

        List<Guid> selectedItems = SelectionTree.GetSelectedNodes(time.track.utils.Enums.TreeChildType.Plate);
        if (selectedItems.Count == 0)
        {
            ShowAlertBox("Tem de escolher pelo menos um prato!", "Warning");
            return;
        }

        if (selectedItems.Count == 0)
        {
            ShowAlertBox("Tem de escolher pelo menos um prato!", "Warning");
            return;
        }

        Week weekSel = (Week)weeks[Convert.ToInt32(ASPxComboBoxWeek.SelectedIndex)];
        DateTime dateSel = weekSel.StartWeek.AddDays(Convert.ToInt32(ASPxComboBoxDate.Value));
        // Edit replaces the rows rather than updating them: the plate rows whose ids are held in
        // idsCanteenMenuPlates are deleted first, then the current selection is added for the
        // chosen date.
        TimeTrackLogic.Logic.DbMethods.DeleteCanteenMenuPlates(idsCanteenMenuPlates);
        TimeTrackLogic.Logic.DbMethods.AddCanteenMenuPlates(ASPxComboBoxMenu.Value.ToString(), selectedItems.Select(x => x.ToString()).ToList(), dateSel, Convert.ToInt32(ASPxSpinEditSubmenuNumber.Value));

        this.SelectionTree.TreeDeps.UnselectAll(); ;
        this.SelectionTree.DdNodes.Text = "";

        RefreshData();
    }

    protected void ASPxButtonClear_Click(object sender, EventArgs e)
    {
        // Resets the edit state, so no plate rows stay marked for replacement.
        ASPxButtonEditMenu.Enabled = false;

        this.SelectionTree.TreeDeps.UnselectAll(); ;
        this.SelectionTree.DdNodes.Text = "";

        idsCanteenMenuPlates = "";
    }

    protected void ASPxGridView1_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {
        // Cancelling stops the grid from running its own delete; DbMethods removes the row and
        // RefreshData reloads the week.
        e.Cancel = true;

        string id = e.Keys["id"].ToString();
        try
        {
            // A result of zero or more counts as success, and the outcome goes to client script
            // through cpAlertIcon ("s" or "e") and cpAlertMessage.
            if (TimeTrackLogic.Logic.DbMethods.DeleteCanteenMenuPlates(id) >= 0)
            {
                ASPxGridView1.JSProperties["cpAlertIcon"] = "s";
                ASPxGridView1.JSProperties["cpAlertMessage"] = "Menu eliminado com sucesso!";
                RefreshData();
            }
            else
            {
                ASPxGridView1.JSProperties["cpAlertIcon"] = "e";
                ASPxGridView1.JSProperties["cpAlertMessage"] = "Erro ao eliminar menu!";
            }
        }
        catch (Exception ex)
        {
            Log.Error("Error delete menu: " + ex.Message, ex);
            ASPxGridView1.JSProperties["cpAlertIcon"] = "e";
            ASPxGridView1.JSProperties["cpAlertMessage"] = "Erro ao eliminar menu!";
        }
    }
}
