/*
 * Runs a page that lists AI schedule rows for a chosen date range and set of employees, and lets
 * the user edit, delete or add them in a grid. The Consult button calls GetTable, which loads DTOs
 * from the database, wraps them as view models, merges employee display info and keeps the result
 * in session. BindGridView then binds that session list to the grid. Every later postback or
 * callback rebinds from the session list. The row event handlers write each change straight to the
 * database, cancel the grid's own edit, and rebind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Web;
using time.track.utils.ViewModels;
using time.track.logic.Dtos;
namespace time.track
{
    public partial class AiScheduleList : BasePageExtended
    {
        /// <summary>
        /// The list is read and written through the base page's session helpers, keyed by the
        /// property's own name, so it survives between requests. It stays unset until GetTable
        /// first runs.
        /// </summary>
        public List<AiScheduleListViewModel> AiScheduleListViewModel
        {
            get { return GetSessionValue<List<AiScheduleListViewModel>>(nameof(AiScheduleListViewModel)); }
            set { SetSessionValue(nameof(AiScheduleListViewModel), value); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The page only loads when the user has this function and the licence module flag
                // allows it; if fLicence is null, the flag is passed as null.
                if (!ValidateUserAccess(logic.Oids.idFunctionstimetrackPortalAiScheduleList, TimeTrackLogic?.fLicence?.ModuleAutomaticScales))
                    return;

                loadLanguageResources();

                if (!IsCallback && !IsPostBack)
                {
                    AddViewPageAudit("AutomaticScales");
                    
                    // Initialize date editors
                    ASPxDateEditStartDate.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
                    // On the first request, the date editors are seeded from the shared filter
                    // dates on EmployeeDetails, which GetTable writes back.
                    ASPxDateEditEndDate.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;
                }
                else
                {
                    // The grid's DataSource is not kept between requests, so each postback or
                    // callback rebinds from the session list before the grid's row events use it.
                    BindGridView();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the user gets no message when loading fails.
                utils.Shared.Log.Error(ex.Message, ex);
            }
        }

        private void loadLanguageResources()
        {
            // Load resources using Localization.Resx
            PageHeaderLabel.Text = logic.Resources.Localization.Resx.AutomaticScales;
            UpdateBreadcrumbText(logic.Resources.Localization.Resx.Schedules, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentSchedules", nameof(AiScheduleList));
            ConfigureGridResources(ASPxGridView1);
        }

        private void BindGridView()
        {
            // The schedule combo column looks for the column bound to "IdSchedule". If it is
            // found, it gets the enabled schedules as its lookup list, so stored ids show as
            // schedule entries. If the column is missing, this step is skipped.
            var cbSchedule = ASPxGridView1.Columns.OfType<GridViewDataComboBoxColumn>()
                .FirstOrDefault(c => c.FieldName == "IdSchedule");
                
            if (cbSchedule != null)
                cbSchedule.PropertiesComboBox.DataSource = TimeTrackLogic.Logic.EmployeeDetails.ScheduleEnabledList;

            // Binding to a null session list (before any Consult) leaves the grid empty.
            ASPxGridView1.DataSource = AiScheduleListViewModel;
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// Method to get table data - used by the consult button click
        /// </summary>
        public void GetTable()
        {
            // The chosen dates are saved to the shared filters so other pages open with the same
            // range. Users whose role has OnlyIsDataBool set are limited to their own
            // IdEmployeeList, and everyone else uses the tree selection. The start is cut to
            // midnight, and the end editor's date passes through SharedUtils.GetEndDay.
            TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters = ASPxDateEditStartDate.Date;
            TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters = ASPxDateEditEndDate.Date;
            
            // Convert DTOs to ViewModels
            AiScheduleListViewModel = ViewModelFactory.CreateMany(
                TimeTrackLogic.Logic.Database.GetAiSchedulesByEmployee(
                    TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool
                        ? TimeTrackLogic.Logic.EmployeeDetails.IdEmployeeList
                        : SelectionTree.GetSelectedEmployees(),
                    ASPxDateEditStartDate.Date.Date,
                    SharedUtils.GetEndDay(ASPxDateEditEndDate.Date)));
            
            // Merge employee display info
            EmployeeInfoMerger.MergeEmployeeDisplayInfo(
                AiScheduleListViewModel, 
                TimeTrackLogic.Logic.EmployeeDetails.EmployeeList);
            
            // Rebinding here makes the grid show the freshly merged session list.
            BindGridView();
        }

        /// <summary>
        /// Builds a DTO from the entered schedule only, marks it manual and writes it to the
        /// database.
        /// </summary>
        protected void ASPxGridView1_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            // The entered schedule is kept, and a row entered by the user is manual.
            var n = new AiScheduleDto { IdSchedule = SharedUtils.GetGuid(e.NewValues["IdSchedule"], null), IsManual = true };
            TimeTrackLogic.Logic.Database.AddAiScheduleDto(n);

            // Cancelling stops the grid from inserting into its own bound source, since the
            // database write above is the real insert, and CancelEdit closes the edit form.
            e.Cancel = true;
            ASPxGridView1.CancelEdit();
            BindGridView();
        }

        protected void ASPxGridView1_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
            // The grid's key field must be "Id" holding a Guid, or this cast throws.
            Guid id = (Guid)e.Keys["Id"];
            var o = AiScheduleListViewModel.FirstOrDefault(x => x.AiSchedule.Id == id);
            if (o != null)
            {
                // The row is deleted from the database and from the session list only when the id
                // is in the session list. Removing it from the list keeps the rebind in step with
                // the database without reloading.
                TimeTrackLogic.Logic.Database.DeleteAiScheduleDto(id);
                AiScheduleListViewModel.Remove(o);
            }

            e.Cancel = true;
            BindGridView();
        }

        protected void ASPxGridView1_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            Guid id = (Guid)e.Keys["Id"];
            // The AiSchedule object inside the session list is changed in place, so the rebind
            // shows the new schedule without a reload.
            var o = AiScheduleListViewModel.FirstOrDefault(x => x.AiSchedule.Id == id)?.AiSchedule;
            if (o != null)
            {
                o.IdSchedule = SharedUtils.GetGuid(
                    e.NewValues["IdSchedule"],
                    null);
                // Any row a user edits is marked manual, the same as an inserted row.
                o.IsManual = true;

                // Update persisted object
                TimeTrackLogic.Logic.Database.UpdateAiScheduleDto(o);
            }

            e.Cancel = true;
            ASPxGridView1.CancelEdit();
            BindGridView();
        }

        protected void ASPxGridView1_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
        {
            // Rejects the row when IdSchedule is empty, before RowInserting or RowUpdating runs.
            BasePageExtended.ValidateRequiredFields((ASPxGridView)sender, e,
              new string[] { "IdSchedule" }, "Campo obrigatório");
        }

        protected void ASPxButtonDelete_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Reads the "Id" field of every selected row, across all grid pages.
                var selectedFieldValues = ASPxGridView1.GetSelectedFieldValues("Id");

                if (selectedFieldValues.Count == 0)
                {
                    ShowAlertBox(logic.Resources.Localization.Resx.YouHaveToChooseALineToDelete, "Warning");
                    return;
                }
                foreach (var selectedField in selectedFieldValues)
                {
                    // A value that is not a Guid makes Parse throw. The catch block then logs it,
                    // and the rows already deleted in earlier passes stay deleted.
                    Guid idToDelete = Guid.Parse(selectedField.ToString());
                    // Delete selected items
                    var s = AiScheduleListViewModel.FirstOrDefault(x => x.AiSchedule.Id == idToDelete);
                    if (s != null)
                    {
                        TimeTrackLogic.Logic.Database.DeleteAiScheduleDto(idToDelete);
                        AiScheduleListViewModel.Remove(s);
                    }
                }
                // The success message is shown once after the loop, even if none of the selected
                // ids matched the session list.
                ShowAlertBox(string.Format(logic.Resources.Localization.Resx.DeletedSuccessfullyPersonalized, logic.Resources.Localization.Resx.Schedule), "Success");

                BindGridView();
            }
            catch (Exception ex)
            {
                utils.Shared.Log.Error("Error delete! ", ex);
            }
        }

        protected void ASPxGridView1_InitNewRow(object sender, DevExpress.Web.Data.ASPxDataInitNewRowEventArgs e)
        {
        }

        protected void ASPxButtonConsult_Click(object sender, EventArgs e)
        {
            // Consult reloads the whole list from the database with the current dates and employee
            // selection.
            GetTable();
        }
    }
}
