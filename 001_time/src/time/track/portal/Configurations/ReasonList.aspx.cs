/*
 * Lists reasons for absence and handles inline edits, deletes and a colored preview cell. The grid
 * binds on every request directly to Logic.EmployeeDetails.ReasonList, an in-memory list. Each
 * delete or update goes to the database first. It then patches both EmployeeDetails.ReasonList and
 * AuxiliarTables.Reasons, so the grid and other users of those lists match without a reload.
 * Update and delete access is passed to ConfigureGridResources, and create access controls the New
 * button.
 */
using log4net;
using System;
using System.Data;
using DevExpress.Web.Data;
using time.track.logic;
using time.track.utils;
using Shared = time.track.logic.Shared;
using Resources = time.track.logic.Resources;
using time.track.logic.Dtos;
using System.ComponentModel;
using DevExpress.Web;
using System.Linq;
using System.Drawing;
using System.Web;

namespace time.track.portal.Configurations
{
    public partial class ReasonList : BasePageExtended
    {
        private void Page_Load(object sender, EventArgs e)
        {
            // When access is denied the method returns before anything is localized or bound.
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalConfigurationsReasonList)) { return; }
            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("ReasonsForAbsence");
                if (!Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsReasonListNew))
                {
                    ButtonNew.Visible = false;
                }
            }
            // Binding runs on every request, callbacks included, so row events always find the
            // grid's data source.
            BindGridView();
            // Gives client script the details-page URL prefix, which ends in the idReasons query
            // parameter.
            ASPxGridView1.JSProperties["cpEditRedirectUrl"] = "ReasonDetails.aspx?idReasons=";
        }
        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resources.Localization.Resx.Settings, Resources.Localization.Resx.ReasonsForAbsence);
            SetActiveMenuItems("ParentSettings", "ReasonList");

            //Title
            PageHeaderLabel.Text = Resources.Localization.Resx.ReasonsForAbsence;

            //Buttons
            ButtonNew.Text = Resources.Localization.Resx.New;

            ConfigureGridResources(ASPxGridView1, Oids.idFunctionstimetrackPortalConfigurationsReasonListUpdate,
                Oids.idFunctionstimetrackPortalConfigurationsReasonListDelete);
        }

        private void BindGridView()
        {
            ASPxGridView1.DataSource = Logic.EmployeeDetails.ReasonList;
            ASPxGridView1.DataBind();
        }


        protected void ASPxGridView1_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
            // Cancels the grid's own delete; the removal is done by the database call and the list
            // edits below.
            e.Cancel = true;
            string key = e.Keys["IdReasons"].ToString();

            try
            {
                // Guid.Parse throws on a malformed key. The catch then logs the error and sends
                // the "e" alert instead of the success one.
                Guid id = Guid.Parse(key);
                Logic.Database.DeleteReasonDto(id);
                // Both cached lists are pruned only after the database delete returns without
                // throwing. If the delete throws, the lists keep the reason.
                Logic.EmployeeDetails.ReasonList.RemoveAll(x => x.IdReasons == id);
                Logic.AuxiliarTables.Reasons.RemoveAll(x => x.IdReasons == id);
                ASPxGridView1.JSProperties["cpAlertIcon"] = "s";
                ASPxGridView1.JSProperties["cpAlertMessage"] = Resources.Localization.Resx.SuccessfullyDeleted;
                BindGridView();
            }
            catch (Exception ex)
            {
                Shared.Log.Error("Error delete: " + ex.Message, ex);
                ASPxGridView1.JSProperties["cpAlertIcon"] = "e";
                ASPxGridView1.JSProperties["cpAlertMessage"] = Resources.Localization.Resx.ErrorDeleting;

            }
        }

        protected void ASPxGridView1_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            Guid id = (Guid)e.Keys["IdReasons"];
            // The cached object is edited in place, so the grid's list holds the new values even
            // before the database call.
            var itemDto = EmployeeDetails.ReasonList.FirstOrDefault(x => x.IdReasons == id);
            if (itemDto != null)
            {
                itemDto.Name = e.NewValues["Name"].ToString();
                itemDto.Abbreviation = e.NewValues["Abbreviation"] == null ? string.Empty :
                    e.NewValues["Abbreviation"].ToString();
                itemDto.Code = e.NewValues["Code"] == null ? string.Empty :
                    e.NewValues["Code"].ToString();
                itemDto.Description = e.NewValues["Description"] == null ? string.Empty :
                    e.NewValues["Description"].ToString();
                // Work days and calendar days are kept mutually exclusive. If both are ticked, the
                // result is WorkDays=1 and CalendarDays=0. If only calendar is ticked, the result
                // is 0 and 1. If neither is ticked, the check below forces WorkDays=1, giving 1
                // and 0.
                itemDto.WorkDays = SharedUtils.GetBool(e.NewValues["WorkDays"]) ? 1 : 0;
                itemDto.CalendarDays = itemDto.WorkDays != 1 && SharedUtils.GetBool(e.NewValues["CalendarDays"]) ? 1 : 0;
                if (itemDto.WorkDays == 0 && itemDto.CalendarDays == 0)
                {
                    itemDto.WorkDays = 1;
                }
                Logic.Database.UpdateReasonDto(itemDto);

                // Atualizar a sessão AuxiliarTables.Reasons
                var reasonToUpdate = AuxiliarTables.Reasons.FirstOrDefault(r => r.IdReasons == itemDto.IdReasons);
                // The matching AuxiliarTables entry is replaced at the same index, keeping the
                // list's order. The new entry is what SharedUtils.DeepClone returns for itemDto,
                // not itemDto itself.
                if (reasonToUpdate != null)
                {
                    var clonedItem = SharedUtils.DeepClone(itemDto);
                    int index = AuxiliarTables.Reasons.IndexOf(reasonToUpdate);
                    AuxiliarTables.Reasons[index] = clonedItem;
                }
            }
            // Closes the editor without a grid-side write, then rebinds the edited list.
            e.Cancel = true;
            ASPxGridView1.CancelEdit();
            BindGridView();
        }


        protected void ASPxGridView1_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
        {
            ValidateRequiredFields((ASPxGridView)sender, e, new string[] { "Name" }, "Campo obrigatório");
        }

        protected void ButtonNew_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Configurations/ReasonDetails.aspx");
        }

        protected void ASPxGridViewRules_HtmlDataCellPrepared(object sender, DevExpress.Web.ASPxGridViewTableDataCellEventArgs e)
        {
            // Only data cells in the colorPreview column are styled; all other cells keep their
            // default rendering.
            if (e.VisibleIndex >= 0 && e.DataColumn.Name == "colorPreview")
            {
                try
                {
                    // GetRow returns the bound object, so the cast works only while the grid is
                    // bound to ReasonDto items; any other type leaves the cell unchanged.
                    ReasonDto itemDto = ((ASPxGridView)sender).GetRow(e.VisibleIndex) as ReasonDto;

                    if (itemDto != null)
                    {
                        // Definir cores usando as propriedades do ReasonDto
                        e.Cell.BackColor = itemDto.BackColorAsColor;
                        e.Cell.ForeColor = itemDto.TextColorAsColor;

                        // Definir texto da célula
                        string displayText = "";
                        // Text rules: with both parts, Abbreviation "F" and Name "Holiday" give "F
                        // - Holiday". An abbreviation alone gets a trailing space, a name alone is
                        // shown as is, and neither gives empty text.
                        if (!string.IsNullOrEmpty(itemDto.Abbreviation) && !string.IsNullOrEmpty(itemDto.Name))
                        {
                            displayText = $"{itemDto.Abbreviation} - {itemDto.Name}";
                        }
                        else if (!string.IsNullOrEmpty(itemDto.Abbreviation))
                        {
                            displayText = $"{itemDto.Abbreviation} ";
                        }
                        else if (!string.IsNullOrEmpty(itemDto.Name))
                        {
                            displayText = $"{itemDto.Name ?? ""}";
                        }

                        // Cell.Text is rendered as HTML, so the user-entered name and abbreviation
                        // are encoded first.
                        e.Cell.Text = HttpUtility.HtmlEncode(displayText);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure falls back to a white background, black text and a fixed
                    // message, so the rest of the grid still renders.
                    Shared.Log.Error("Error in ASPxGridViewRules_HtmlDataCellPrepared: " + ex.Message, ex);
                    e.Cell.BackColor = System.Drawing.Color.White;
                    e.Cell.ForeColor = System.Drawing.Color.Black;
                    e.Cell.Text = "Erro ao carregar preview";
                }
            }
        }
    }
}
