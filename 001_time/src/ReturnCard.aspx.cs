/*
 * Lets a user look up, by card number, the visitors whose card has not been returned and then
 * record those cards as returned. Page_Load uses the "option" query parameter to pick the function
 * id and licence check, validates access and sets localized labels. On postbacks and callbacks it
 * rebinds the grid from a list held in session. Consult fills that list from the database. Return
 * walks the list and applies the cleanup chosen by the checkboxes, then reloads the list.
 */
using DevExpress.Web;
using System;
using System.Collections.Generic;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.utils;
using static time.track.utils.Shared;

public partial class ReturnCard : BasePageExtended
{
    /// <summary>
    /// Set on each request in Page_Load before loadLanguageResources reads it.
    /// </summary>
    string option;
    /// <summary>
    /// Held in session so Consult, Return and grid rebinding share one list across postbacks; it is
    /// null until the first consult.
    /// </summary>
    public List<ReturnCardDto> ReturnCardList
    {
        get { return GetSessionValue<List<ReturnCardDto>>(nameof(ReturnCardList)); }
        set { SetSessionValue(nameof(ReturnCardList), value); }
    }

    private void Page_Load(object sender, EventArgs e)
    {
        // A missing parameter defaults to "1"; any value other than "1" or "2" gets the schedules
        // function id and no module check.
        option = Request.QueryString["option"] != null ? Request.QueryString["option"].ToString() : "1";

        var idFunction = option == "1" ? Oids.idFunctionsPortalAccessVisitorsReturnCard : option == "2" ? Oids.idFunctionsPortalAccessSportReturnCard : Oids.idFunctionsPortalAccessAccessControlSchedules;
        // For example, option "2" needs ModuleSport to be true, and a null licence makes it false.
        var moduleEnabled = option == "1" ? TimeTrackLogic?.fLicence?.ModuleVisitors == true : (option == "2" ? TimeTrackLogic?.fLicence?.ModuleSport == true : true);


        if (!ValidateUserAccess(idFunction, moduleEnabled)) return;
        loadLanguageResources();
        // On the first GET the grid is not bound, so a list left in session shows only after a
        // postback.
        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("ReturnCard");
            return;
        }

        // The grid's data source is not kept between requests, so it is rebound from the session
        // list each time.
        BindGridView();
    }

    private void BindGridView()
    {
        ASPxGridView1.DataSource = ReturnCardList;
        ASPxGridView1.DataBind();
    }

    private void loadLanguageResources()
    {
        PageHeaderLabel.Text = Resx.ReturnCard;

        // Options other than "1" and "2" set no breadcrumb or active menu.
        if (option == "1")
        {
            UpdateBreadcrumbText(Resx.Visitors, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentVisitors", "VisitorsReturnCard");
        }
        else if(option == "2")
        {
            UpdateBreadcrumbText(Resx.Sport, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentSport", "SportReturnCard");
        }

        //Botões
        ASPxButtonConsult.Text = Resx.Consult;

    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        GetData();
    }

    private void GetData()
    {
        try
        {
            // Whitespace-only input is treated as empty, and the session list is left unchanged.
            if (ASPxTextBoxCardNumber.Text.Trim() == string.Empty)
            {
                ShowAlertBox(Resx.YouHaveToFillInTheNumber, "warning", "");
                return;
            }
            // Passes the untrimmed text, and queries visitor cards whatever the option is.
            ReturnCardList = TimeTrackLogic.Logic.Database.GetVisitorUnreturnedCard(ASPxTextBoxCardNumber.Text);

            // The empty result is already stored, so a later Return does nothing.
            if(ReturnCardList.Count == 0)
            {
                ShowAlertBox("O cartão não está associado a nenhum visitante!", "Warning", "");
                return;
            }
            BindGridView();

        }
        catch (Exception ex)
        {
            // Errors are only logged; the user gets no alert.
            Log.Error("", ex);
        }
    }

    protected void ASPxButtonReturn_Click(object sender, EventArgs e)
    {
        // Without a prior successful Consult, nothing runs and no alert appears.
        if (ReturnCardList != null && ReturnCardList.Count > 0)
        {
            foreach (var item in ReturnCardList)
            {
                //Visitante
                var fVisitor = Database.GetVisitorDto(item.IdVisitor);
                //Requesição de cartão
                var fVisitorCardRequisition = Database.GetVisitorCardRequisitionDto(item.IdVisitorCardRequisition);

                if (ASPxCheckBoxDisassociateVisitor.Checked)
                {
                    //Eliminar associação de Visitante
                    Database.DeleteVisitorAssociationByVisitor(item.IdVisitor);
                }


                if (ASPxCheckBoxRemoveFromDevice.Checked)
                {
                    foreach (var device in TimeTrackLogic.Logic.Database.GetVisitorInDeviceListDtoByVisitor(item.IdVisitor))
                    {
                        // Queues one user-delete command per device holding the visitor, with the
                        // visitor number as the parameter.
                        TimeTrackLogic.Logic.Core.AddCommandsDeviceDto(device.IdDevices, Oids.idCommandsDeleteUsers, $"Eliminar utilizador número {item.Number} do terminal", item.Number.ToString());
                    }
                    //Eliminar permissões de porta
                    TimeTrackLogic.Logic.Database.DeleteVisitorDoorByVisitor(item.IdVisitor);
                }
                if (fVisitor != null)
                {
                    //Desactivar Visitante
                    if (ASPxCheckBoxDisableVisitor.Checked)
                    {
                        fVisitor.Active = false;
                    }

                    // The visitor's requisition link is cleared even when Disable is unchecked.
                    fVisitor.IdVisitorCardRequisition = null;

                    TimeTrackLogic.Logic.Database.UpdateVisitorDto(fVisitor);
                }
                //Marca Hora de Devolução da Requisição de cartão
                if (fVisitorCardRequisition != null)
                {
                    // Stamps the server's local time.
                    fVisitorCardRequisition.ReturnDate = DateTime.Now;
                    Database.UpdateVisitorCardRequisitionDto(fVisitorCardRequisition);
                }
            }

            ShowAlertBox(Resx.ReturnCompletedSuccessfully, "s", "");

            // Requeries with the text box's current value before rebinding.
            ReturnCardList = TimeTrackLogic.Logic.Database.GetVisitorUnreturnedCard(ASPxTextBoxCardNumber.Text);
            BindGridView();
        }
    
    }



}
