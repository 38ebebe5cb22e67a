/*
 * Backs the page that creates or edits a scale service: its header fields plus two grids, one of
 * schedule rows and one of rule rows. On the first request it checks access, loads the service
 * named by the idService query value, and puts that service's schedule and rule rows into lists
 * held in session. Every later postback or callback rebinds both grids from those lists. The grid
 * insert, update and delete events change only the session lists and cancel the grid's own data
 * operation, so nothing reaches the database until ButtonSave_Click. Saving writes the header
 * first, then diffs the stored rows against the session lists and applies the inserts, updates and
 * deletes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using static time.track.utils.Shared;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using static time.track.logic.Dtos.ScaleServiceDiffUtils;
using System.ComponentModel;

namespace time.track.portal
{
    public partial class ScaleServiceDetails : BasePageExtended
    {
        /// <summary>
        /// Rule rows being edited. They are kept in session under a key suffixed with the idService
        /// query value, so pages open on different services in one session keep separate lists.
        /// </summary>
        public BindingList<ScaleServiceRuleDto> ScaleServiceRuleDtoList
        {
            get { return GetSessionValue<BindingList<ScaleServiceRuleDto>>("ScaleServiceRuleDtoList" + Request.QueryString["idService"]); }
            set { SetSessionValue("ScaleServiceRuleDtoList" + Request.QueryString["idService"], value); }
        }

        /// <summary>
        /// Schedule rows being edited. They are keyed the same way as ScaleServiceRuleDtoList and,
        /// like it, are the only copy the grid events change before saving.
        /// </summary>
        public BindingList<ScaleServiceScheduleDto> ScaleServiceScheduleDtoList
        {
            get { return GetSessionValue<BindingList<ScaleServiceScheduleDto>>("ScaleServiceScheduleDtoList" + Request.QueryString["idService"]); }
            set { SetSessionValue("ScaleServiceScheduleDtoList" + Request.QueryString["idService"], value); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The module counts as available when running in the cloud or when the licence enables
            // scale services. A null logic object or licence counts as not available.
            bool hasModule = (TimeTrackLogic?.IsCloud() ?? false) || (TimeTrackLogic?.fLicence?.ModuleScalesServices ?? false);
            // When access fails, nothing else on the page is set up.
            if (!ValidateUserAccess(null, hasModule))
            {
                return;
            }

            // Runs on every request, postbacks and callbacks included, before the first-load
            // branch.
            loadLanguageResources();

            // Only the first GET loads data from the database. Postbacks and callbacks take the
            // else branch and rebind the grids from the session lists, so grid events see the rows
            // edited so far.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("Services");

                // This function check runs only on the first request; ButtonSave_Click repeats it
                // before anything is saved.
                if (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalServiceScales))
                {
                    ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", TimeTrackLogic.Logic.EmployeeDetails.HomeUrl);
                    return;
                }

                // Fresh lists drop any rows left in session from an earlier visit to the same
                // service, so unsaved grid edits are discarded when the page is opened again.
                ScaleServiceRuleDtoList = new BindingList<ScaleServiceRuleDto>();
                ScaleServiceScheduleDtoList = new BindingList<ScaleServiceScheduleDto>();

                // Without idService the page creates a new service. The grids start empty, and
                // BindGridView is not called on this path.
                if (Request.QueryString["idService"] != null)
                {
                    // A value that is present but not a Guid sends the user back to the list
                    // instead of opening an empty form.
                    if (Guid.TryParse(Request.QueryString["idService"], out Guid idService))
                    {
                        var scaleService = TimeTrackLogic.Logic.Database.GetScaleServiceDto(idService);
                        if (scaleService == null)
                        {
                            ShowAlertBox(Resx.Service + " " + Resx.NotFoundF, "Warning", "ScaleServiceList.aspx");
                            return;
                        }
                        BindDetails(scaleService);
                    }
                    else
                    {

                        ShowAlertBox(Resx.TheIdIsNotValid, "Warning", "ScaleServiceList.aspx");
                        return;
                    }
                }
                
            }
            else
                BindGridView();
        }

        private void BindGridView()
        {
            // The lookup column gets its item list before the grid binds, so stored ids can be
            // shown through the list. If the column is not found, it is skipped.
            GridViewDataComboBoxColumn column = ASPxGridViewSchedules.Columns.OfType<GridViewDataComboBoxColumn>().FirstOrDefault(c => c.FieldName == "IdSchedules");

            if (column != null)
            {
                column.PropertiesComboBox.DataSource = EmployeeDetails.ScheduleEnabledWithoutSystemList;
            }

            // The grid binds to the session list itself, so a change made to that list in an event
            // shows up after this rebind.
            ASPxGridViewSchedules.DataSource = ScaleServiceScheduleDtoList;
            ASPxGridViewSchedules.DataBind();

            GridViewDataComboBoxColumn columnRules = ASPxGridViewRules.Columns.OfType<GridViewDataComboBoxColumn>().FirstOrDefault(c => c.FieldName == "IdScalesRules");

            if (columnRules != null)
            {
                // Rule ids are looked up in AuxiliarTables.ScaleRules, just as schedule ids use
                // EmployeeDetails.ScheduleEnabledWithoutSystemList above.
                columnRules.PropertiesComboBox.DataSource = AuxiliarTables.ScaleRules;
            }
            ASPxGridViewRules.DataSource = ScaleServiceRuleDtoList;
            ASPxGridViewRules.DataBind();
        }

        private void BindDetails(ScaleServiceDto scaleService)
        {
            ASPxTextBoxName.Text = scaleService.Name;
            ASPxTextBoxDescr.Text = scaleService.Description;
            ASPxSpinEditMinColab.Value = scaleService.MinEmpQuant;
            ASPxSpinEditMaxColab.Value = scaleService.MaxEmpQuant;
            ASPxSpinEditNumberOfHoursPerWorkingDay.Value = scaleService.NumberOfHoursPerWorkingDay;

            // Both child lists are read by the service id and replace the empty lists set in
            // Page_Load, then the grids are bound once.
            ScaleServiceScheduleDtoList = new BindingList<ScaleServiceScheduleDto>(Database.GetScaleServiceScheduleListDtoByScaleService(scaleService.Id_ScalesServices));
            ScaleServiceRuleDtoList = new BindingList<ScaleServiceRuleDto>(Database.GetScaleServiceRuleListDtoByScaleService(scaleService.Id_ScalesServices));

            BindGridView();
        }

        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resx.Schedules, Resx.Services);
            SetActiveMenuItems("ParentSchedules", "Services");

            PageHeaderLabel.Text = Resx.Services;
            ConfigureGridResources(ASPxGridViewSchedules);
            ConfigureGridResources(ASPxGridViewRules);

            ASPxLabelNumberOfHoursPerWorkingDay.Text = Resx.NumberOfHoursPerWorkingDay;
            LabelRules.Text = Resx.Rules;
            Label1.Text = Resx.Schedules;
            ASPxLabelName.Text = Resx.Name + ":";
            ASPxLabelDescr.Text = Resx.Description + ":";
            ASPxLabelMinColab.Text = Resx.MinNoOfEmployees + ":";
            ASPxLabelMaxColab.Text = Resx.MaxNoCollaborators + ":";
            ButtonBack.Text = Resx.Back;
            ButtonSave.Text = Resx.Save;
            ButtonDeleteRule.Text = Resx.Delete;
            ButtonDeleteSchedule.Text = Resx.Delete;
        }

        protected void ButtonDeleteSchedule_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the key field of each selected row in the schedule grid.
                List<object> selectedIds = ASPxGridViewSchedules.GetSelectedFieldValues("IdScalesServicesSchedules");

                if (selectedIds.Count == 0)
                {
                    ShowAlertBox(Resx.YouHaveToChooseALineToDelete, "Warning");
                    return;
                }

                foreach (object idToDeleteObj in selectedIds)
                {
                    // A key that is not a Guid throws here. The catch logs it, and rows already
                    // removed earlier in this loop stay removed.
                    Guid idToDelete = Guid.Parse(idToDeleteObj.ToString());
                    ScaleServiceScheduleDto itemToRemove = ScaleServiceScheduleDtoList.FirstOrDefault(x => x.IdScalesServicesSchedules == idToDelete);
                    if (itemToRemove != null)
                    {
                        // Only the session list changes here. The database is written when
                        // ButtonSave_Click runs.
                        ScaleServiceScheduleDtoList.Remove(itemToRemove);
                    }
                }

                BindGridView();
            }
            catch (Exception ex)
            {
                Log.Error("Error delete! ", ex);
            }
        }

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            // Leaves without saving. The session lists are replaced the next time this page loads
            // for the first time.
            Page.Response.Redirect("~/ServiceScales/ScaleServiceList.aspx");
        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            // Postbacks skip the first-load function check in Page_Load, so it is repeated here
            // before anything is written.
            if (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalServiceScales))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", TimeTrackLogic.Logic.EmployeeDetails.HomeUrl);
                return;
            }

            // A save with an empty name is refused before any database call.
            if (string.Compare(ASPxTextBoxName.Text, string.Empty) == 0)
            {
                ShowAlertBox(Resx.IntroduceName, "Warning");
                return;
            }

            // A request without idService inserts a new service. Any other value updates the
            // service whose id SharedUtils.GetGuid produces from it.
            bool insert = Request.QueryString["idService"] == null;
            Guid idService = SharedUtils.GetGuid(Request.QueryString["idService"]);

            ScaleServiceDto scaleService = insert ? new ScaleServiceDto() : TimeTrackLogic.Logic.Database.GetScaleServiceDto(idService);

            scaleService.Name = ASPxTextBoxName.Text;
            scaleService.Description = ASPxTextBoxDescr.Text;
            // The spin editor values go through GetInt with 0 as the fallback.
            scaleService.MinEmpQuant = SharedUtils.GetInt(ASPxSpinEditMinColab.Value, 0);
            scaleService.MaxEmpQuant = SharedUtils.GetInt(ASPxSpinEditMaxColab.Value, 0);
            scaleService.NumberOfHoursPerWorkingDay = SharedUtils.GetInt(ASPxSpinEditNumberOfHoursPerWorkingDay.Value, 0);

            bool sucess;
            if (insert)
            {
                // Header write. Child rows are written only when this call, or the update below,
                // returns true.
                sucess = TimeTrackLogic.Logic.Database.AddScaleServiceDto(scaleService);
            }
            else
            {
                sucess = TimeTrackLogic.Logic.Database.UpdateScaleServiceDto(scaleService);
            }

            if (sucess)
            {
                // On insert the old lists are empty, because nothing is stored yet for the new
                // service. On update they are read back from the database after the header write.
                var oldScaleServiceScheduleDtoList = insert ? new List<ScaleServiceScheduleDto>() : Database.GetScaleServiceScheduleListDtoByScaleService(scaleService.Id_ScalesServices);
                var oldScaleServiceRuleDtoList = insert ? new List<ScaleServiceRuleDto>() : Database.GetScaleServiceRuleListDtoByScaleService(scaleService.Id_ScalesServices);

                // ToList passes a new list, but the rows inside are the same objects as in
                // session. Setting the service id on them below therefore also changes the session
                // rows.
                DiffResult<ScaleServiceScheduleDto> diffSchedule = DiffSchedules(oldScaleServiceScheduleDtoList,ScaleServiceScheduleDtoList.ToList());
                DiffResult<ScaleServiceRuleDto> diffRule = DiffRules(oldScaleServiceRuleDtoList, ScaleServiceRuleDtoList.ToList());

                // Each inserted or updated row is stamped with the service id first. Rows added
                // through the grid events never set it, and a new service's id is read from
                // scaleService after AddScaleServiceDto.
                foreach (var toInsert in diffSchedule.ToInsert)
                {
                    toInsert.Id_ScalesServices = scaleService.Id_ScalesServices;
                    Database.AddScaleServiceScheduleDto(toInsert);
                }

                foreach (var toUpdate in diffSchedule.ToUpdate)
                {
                    toUpdate.Id_ScalesServices = scaleService.Id_ScalesServices;
                    Database.UpdateScaleServiceScheduleDto(toUpdate);
                }

                // Deletes need only the row key, so no service id is set on these rows.
                foreach (var toDelete in diffSchedule.ToDelete)
                {
                    Database.DeleteScaleServiceScheduleDto(toDelete.IdScalesServicesSchedules);
                }

                // Rules follow the same insert, update, delete order as schedules, but their
                // service id field is IdScalesServices.
                foreach (var toInsert in diffRule.ToInsert)
                {
                    toInsert.IdScalesServices = scaleService.Id_ScalesServices;
                    Database.AddScaleServiceRuleDto(toInsert);
                }

                foreach (var toUpdate in diffRule.ToUpdate)
                {
                    toUpdate.IdScalesServices = scaleService.Id_ScalesServices;
                    Database.UpdateScaleServiceRuleDto(toUpdate);
                }

                foreach (var toDelete in diffRule.ToDelete)
                {
                    Database.DeleteScaleServiceRuleDto(toDelete.IdScalesServicesRules);
                }

                // Both success alerts redirect to the list page.
                if (insert)
                {
                    ShowAlertBox(Resx.AlertAddedSuccessfully, "Success", "ScaleServiceList.aspx");
                }
                else
                {
                    ShowAlertBox(Resx.AlertUpdatedSuccessfully, "Success", "ScaleServiceList.aspx");
                }

                return;
            }
            // When the header write fails, no child rows are written. The page stays open with the
            // session lists unchanged, so the user can try again.
            if (insert)
            {
                ShowAlertBox(Resx.ErrorAddingAlert, "Error");
            }
            else
            {
                ShowAlertBox(Resx.ErrorUpdatingAlert, "Error");
            }
        }


        protected void ButtonDeleteRule_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirrors ButtonDeleteSchedule_Click for the rule grid, keyed by
                // IdScalesServicesRules.
                List<object> selectedIds = ASPxGridViewRules.GetSelectedFieldValues("IdScalesServicesRules");

                if (selectedIds.Count == 0)
                {
                    ShowAlertBox(Resx.YouHaveToChooseALineToDelete, "Warning");
                    return;
                }

                foreach (object idToDeleteObj in selectedIds)
                {
                    // A key that fails to parse throws. The catch logs it and keeps any removals
                    // made before it.
                    Guid idToDelete = Guid.Parse(idToDeleteObj.ToString());
                    ScaleServiceRuleDto itemToRemove = ScaleServiceRuleDtoList.FirstOrDefault(x => x.IdScalesServicesRules == idToDelete);
                    if (itemToRemove != null)
                    {
                        ScaleServiceRuleDtoList.Remove(itemToRemove);
                    }
                }

                BindGridView();
            }
            catch (Exception ex)
            {
                Log.Error("Error delete! ", ex);
            }
        }


        /// <summary>
        /// Builds the new rule only from the editor values. Restriction1 and Restriction2 fall back
        /// to "0" when left empty.
        /// </summary>
        protected void ASPxGridViewRules_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            ScaleServiceRuleDto itemToInsert = new ScaleServiceRuleDto
            {
                IdScalesRules = SharedUtils.GetGuid(e.NewValues["IdScalesRules"]),
                BackColorAsColor = (System.Drawing.Color)e.NewValues["BackColorAsColor"],
                TextColorAsColor = (System.Drawing.Color)e.NewValues["TextColorAsColor"],
                Restriction1 = e.NewValues["Restriction1"] != null ? e.NewValues["Restriction1"].ToString() : "0",
                Restriction2 = e.NewValues["Restriction2"] != null ? e.NewValues["Restriction2"].ToString() : "0"
            };

            ScaleServiceRuleDtoList.Add(itemToInsert);

            // Cancelling stops the grid from inserting into its data source itself. CancelEdit
            // closes the edit form, and the rebind shows the row now in the session list.
            e.Cancel = true;
            ASPxGridViewRules.CancelEdit();
            BindGridView();
        }

        protected void ASPxGridViewRules_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
            // Set before the lookup, so the grid never deletes on its own, even when the key does
            // not parse or no row matches.
            e.Cancel = true;

            if (Guid.TryParse(e.Keys["IdScalesServicesRules"].ToString(), out Guid id))
            {
                ScaleServiceRuleDto itemToRemove = ScaleServiceRuleDtoList.FirstOrDefault(x => x.IdScalesServicesRules == id);
                if (itemToRemove != null)
                {
                    ScaleServiceRuleDtoList.Remove(itemToRemove);
                    // Rebinds only when a row was actually removed.
                    BindGridView();
                }
            }
        }
        protected void ASPxGridViewRules_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            // The row is changed in place. It is the same object held in the session list, so the
            // rebind shows the new values.
            if (Guid.TryParse(e.Keys["IdScalesServicesRules"].ToString(), out Guid id))
            {
                ScaleServiceRuleDto itemToUpdate = ScaleServiceRuleDtoList.FirstOrDefault(x => x.IdScalesServicesRules == id);
                if (itemToUpdate != null)
                {
                    itemToUpdate.IdScalesRules = SharedUtils.GetGuid(e.NewValues["IdScalesRules"]);
                    itemToUpdate.BackColorAsColor = (System.Drawing.Color)e.NewValues["BackColorAsColor"];
                    itemToUpdate.TextColorAsColor = (System.Drawing.Color)e.NewValues["TextColorAsColor"];
                    itemToUpdate.Restriction1 = e.NewValues["Restriction1"] != null ? e.NewValues["Restriction1"].ToString() : "0";
                    itemToUpdate.Restriction2 = e.NewValues["Restriction2"] != null ? e.NewValues["Restriction2"].ToString() : "0";
                    BindGridView();
                }
            }

            // Cancelled on every path, so an unmatched key closes the editor without changing
            // anything.
            e.Cancel = true;
            ASPxGridViewRules.CancelEdit();
        }
        protected void ASPxGridViewRules_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
        {
            // IdScalesRules is the only field ValidateRequiredFields is asked to check here.
            ValidateRequiredFields((ASPxGridView)sender, e, new string[] { "IdScalesRules" }, "Campo obrigatório");
        }
        protected void ASPxGridViewRules_InitNewRow(object sender, DevExpress.Web.Data.ASPxDataInitNewRowEventArgs e)
        {
            // Defaults for a new rule row: black text on a blue background.
            e.NewValues["Restriction"] = "0|0";
            e.NewValues["TextColorAsColor"] = System.Drawing.Color.Black;
            e.NewValues["BackColorAsColor"] = System.Drawing.Color.Blue;
        }

        /// <summary>
        /// The GetBool fallback of true and the GetInt fallback of 0 match the defaults set in
        /// ASPxGridViewSchedules_InitNewRow.
        /// </summary>
        protected void ASPxGridViewSchedules_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            ScaleServiceScheduleDto itemToInsert = new ScaleServiceScheduleDto
            {
                IdSchedules = SharedUtils.GetGuid(e.NewValues["IdSchedules"]),
                Seg = SharedUtils.GetBool(e.NewValues["Seg"], true),
                Ter = SharedUtils.GetBool(e.NewValues["Ter"], true),
                Qua = SharedUtils.GetBool(e.NewValues["Qua"], true),
                Qui = SharedUtils.GetBool(e.NewValues["Qui"], true),
                Sex = SharedUtils.GetBool(e.NewValues["Sex"], true),
                Sab = SharedUtils.GetBool(e.NewValues["Sab"], true),
                Dom = SharedUtils.GetBool(e.NewValues["Dom"], true),
                Fer = SharedUtils.GetBool(e.NewValues["Fer"], true),
                NumberOfEmpl = SharedUtils.GetInt(e.NewValues["NumberOfEmpl"], 0),
                NumberOfHoursCompensation = SharedUtils.GetInt(e.NewValues["NumberOfHoursCompensation"], 0)
            };

            // Added only to the session list. ButtonSave_Click writes it to the database later,
            // stamped with the service id.
            ScaleServiceScheduleDtoList.Add(itemToInsert);

            // Same cancel, close and rebind sequence as ASPxGridViewRules_RowInserting.
            e.Cancel = true;
            ASPxGridViewSchedules.CancelEdit();
            BindGridView();
        }

        protected void ASPxGridViewSchedules_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
            // Cancelled up front, as in ASPxGridViewRules_RowDeleting, so the grid never removes a
            // row from its data source itself.
            e.Cancel = true;

            if (Guid.TryParse(e.Keys["IdScalesServicesSchedules"].ToString(), out Guid id))
            {
                ScaleServiceScheduleDto itemToRemove = ScaleServiceScheduleDtoList.FirstOrDefault(x => x.IdScalesServicesSchedules == id);
                if (itemToRemove != null)
                {
                    ScaleServiceScheduleDtoList.Remove(itemToRemove);
                    BindGridView();
                }
            }
        }

        protected void ASPxGridViewSchedules_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            // Updates the matching session row in place. Fields left empty get the same fallbacks
            // as on insert.
            if (Guid.TryParse(e.Keys["IdScalesServicesSchedules"].ToString(), out Guid id))
            {
                ScaleServiceScheduleDto itemToUpdate = ScaleServiceScheduleDtoList.FirstOrDefault(x => x.IdScalesServicesSchedules == id);
                if (itemToUpdate != null)
                {
                    itemToUpdate.IdSchedules = SharedUtils.GetGuid(e.NewValues["IdSchedules"]);
                    itemToUpdate.Seg = SharedUtils.GetBool(e.NewValues["Seg"], true);
                    itemToUpdate.Ter = SharedUtils.GetBool(e.NewValues["Ter"], true);
                    itemToUpdate.Qua = SharedUtils.GetBool(e.NewValues["Qua"], true);
                    itemToUpdate.Qui = SharedUtils.GetBool(e.NewValues["Qui"], true);
                    itemToUpdate.Sex = SharedUtils.GetBool(e.NewValues["Sex"], true);
                    itemToUpdate.Sab = SharedUtils.GetBool(e.NewValues["Sab"], true);
                    itemToUpdate.Dom = SharedUtils.GetBool(e.NewValues["Dom"], true);
                    itemToUpdate.Fer = SharedUtils.GetBool(e.NewValues["Fer"], true);
                    itemToUpdate.NumberOfEmpl = SharedUtils.GetInt(e.NewValues["NumberOfEmpl"], 0);
                    itemToUpdate.NumberOfHoursCompensation = SharedUtils.GetInt(e.NewValues["NumberOfHoursCompensation"], 0);
                    BindGridView();
                }
            }

            // Cancelled on every path so the grid never writes to its bound list itself.
            e.Cancel = true;
            ASPxGridViewSchedules.CancelEdit();
        }
        protected void ASPxGridViewSchedules_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
        {
           // IdSchedules is the only field passed to ValidateRequiredFields, so a schedule row
           // cannot be added without choosing one.
           ValidateRequiredFields((ASPxGridView)sender, e, new string[] { "IdSchedules" }, "Campo obrigatório");
        }
        protected void ASPxGridViewSchedules_InitNewRow(object sender, DevExpress.Web.Data.ASPxDataInitNewRowEventArgs e)
        {
            // A new schedule row starts with zero employees and zero compensation hours, and every
            // day flag set to true.
            e.NewValues["NumberOfEmpl"] = 0;
            e.NewValues["NumberOfHoursCompensation"] = 0;
            e.NewValues["Seg"] = true;
            e.NewValues["Ter"] = true;
            e.NewValues["Qua"] = true;
            e.NewValues["Qui"] = true;
            e.NewValues["Sex"] = true;
            e.NewValues["Sab"] = true;
            e.NewValues["Dom"] = true;
            e.NewValues["Fer"] = true;
        }
    }
}
