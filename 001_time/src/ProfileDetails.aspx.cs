/*
 * Edits, creates or copies a role. On the first request Page_Load reads idRoles or idCopy from the
 * query string and builds a flat tree with one checkable node per cached function. BindProfile
 * then fills the text fields and checks the nodes for the role's functions. The role's current
 * function list is kept in session through FunctionsOfProfile, so the save click, which arrives as
 * a later postback, can compare it with the tree. ButtonSaveProfile_Click validates the name. It
 * then either inserts a new role with every checked function, or updates the existing role and
 * adds or deletes only the associations that changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using DevExpress.Web;
using log4net;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.logic;

using time.track.utils;
using Shared = time.track.logic.Shared;

public class ProfileDetails : BasePageExtended
{
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected ASPxImage PageHeaderImage;
    protected ASPxLabel PageHeaderLabel;
    protected ASPxButton ASPxButtonBack;
    protected ASPxButton ButtonAdd;
    protected ASPxLabel ASPxLabelname;
    protected ASPxTextBox TextBoxName;
    protected ASPxLabel ASPxLabelDescription;
    protected ASPxTextBox TextBoxDescription;
    protected ASPxCheckBox ASPxCheckBoxOnlyIsData;
    protected ASPxLabel ASPxLabel9;
    protected ASPxTreeView ASPxTreeView1;

    /// <summary>
    /// Kept in session because page instances do not survive from the first load to the save
    /// postback. In the shown code only BindProfile sets it, so a brand-new role never has a value
    /// here.
    /// </summary>
    private List<FunctionDto> FunctionsOfProfile
    {
        get => GetSessionValue<List<FunctionDto>>("FunctionsOfProfile");
        set => SetSessionValue("FunctionsOfProfile", value);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Validação com configuração de redirecionamento personalizada
        if (!ValidateUserAccess()) return;

        if (!IsCallback && !IsPostBack)
        {
            // Runs once per page visit. Callbacks and postbacks skip it, so the save handler reads
            // the nodes as the user left them instead of a freshly rebuilt, unchecked tree.
            AddViewPageAudit("Profile");
            loadLanguageResources();
            loadTreeProfile();
            // isNew means only that idRoles is absent. The copy branch below is tested first, so
            // idCopy wins when both parameters are present.
            bool isNew = Request.QueryString["idRoles"] == null;

            // Verificar se é edição ou nova opção
            if (Request.QueryString["idCopy"] != null)
            {
                // new Guid throws FormatException on a malformed id. A copy loads the source
                // role's name, description, flag and functions into the form, and saving then
                // creates a new role from them.
                Guid idRoles = new Guid(Request.QueryString["idCopy"]);
                // Carregar dados do perfil
                BindProfile(TimeTrackLogic.Logic.AuxiliarTables.Roles.FirstOrDefault(x => x.IdRoles == idRoles));
            }
            else if (!isNew)
            {
                // Carregar dados do perfil
                Guid idRoles = new Guid(Request.QueryString["idRoles"]);
                // FirstOrDefault yields null for an unknown id, and BindProfile then leaves the
                // form empty.
                BindProfile(TimeTrackLogic.Logic.AuxiliarTables.Roles.FirstOrDefault(x => x.IdRoles == idRoles));
            }
        }
    }

    #region Metodos
    /// <summary>
    /// Sets the breadcrumb, the active menu items and every label from the Resx resources; it is
    /// called only on the first request.
    /// </summary>
    private void loadLanguageResources()
    {
        // Configurar breadcrumb usando métodos da classe base
        UpdateBreadcrumbText(Resx.Settings, Resx.Profiles);
        SetActiveMenuItems("ParentSettings", "Profiles");

        // Labels da página
        PageHeaderLabel.Text = Resx.Profile;
        ASPxLabelname.Text = Resx.Name + ":";
        ASPxLabelDescription.Text = Resx.Description + ":";
        ASPxLabel9.Text = Resx.Profile + ":";
        ButtonAdd.Text = Resx.Save;
        ASPxButtonBack.Text = Resx.Return;
        ASPxCheckBoxOnlyIsData.Text = Resx.SeeYourDataOnly;
    }

    #endregion




    /// <summary>
    /// Rebuilds the tree from scratch, so existing checks are lost. Each node's Name holds the
    /// function's Guid as a string and its Text holds the display name; the save handler parses
    /// Name back with new Guid.
    /// </summary>
    private void loadTreeProfile()
    {
        ASPxTreeView1.Nodes.Clear();

        foreach (FunctionDto f in TimeTrackLogic.Logic.AuxiliarTables.Functions)
        {
            string functionName = f.Name; // Valor padrão caso a tradução não exista

            // Buscar tradução do recurso, se existir
            string resource = time.track.logic.Resources.Localization.Resx.ResourceManager.GetString(f.IdFunctions.ToString());

            // The function id string is the resource key. A missing key gives null and an empty
            // entry gives an empty string, and in both cases the database name is kept.
            if (resource != "" && resource != null)
            {
                functionName = resource; // Substituir pelo valor traduzido
            }

            // Criar o TreeViewNode com o nome traduzido
            TreeViewNode processNode = new TreeViewNode(functionName, f.IdFunctions.ToString());

            // Adicionar o nó criado
            ASPxTreeView1.Nodes.Add(processNode);
        }
    }

    /// <summary>
    /// Reloading clears every checked node, since loadTreeProfile rebuilds all nodes unchecked.
    /// </summary>
    protected void ASPxComboboxRoles_SelectedIndexChanged(object sender, EventArgs e)
    {
        loadTreeProfile();
    }

    /// <summary>
    /// Expects loadTreeProfile to have run first, because it checks existing nodes by name. A null
    /// role leaves the form and FunctionsOfProfile untouched.
    /// </summary>
    protected void BindProfile(RoleDto roleDto)
    {

        if (roleDto != null)
        {
            TextBoxName.Text = roleDto.Name;
            TextBoxDescription.Text = roleDto.Description;
            // OnlyIsData is stored as an int: only 1 checks the box, and any other value leaves it
            // clear.
            ASPxCheckBoxOnlyIsData.Checked = (roleDto.OnlyIsData == 1);
            // Buscar as funções associadas ao perfil
            FunctionsOfProfile = TimeTrackLogic.Logic.Database.GetFunctionListDto(roleDto.IdRoles);

            // Marcar os nós correspondentes na TreeView
            foreach (FunctionDto function in FunctionsOfProfile)
            {
                // Nodes are searched only at the root level, where loadTreeProfile puts all of
                // them. A function with no matching node is skipped.
                TreeViewNode node = ASPxTreeView1.Nodes.Find(x => x.Name == function.IdFunctions.ToString());
                if (node != null)
                {
                    node.Checked = true; // Marcar o nó da TreeView
                }
            }
        }

    }

    protected void ButtonSaveProfile_Click(object sender, EventArgs e)
    {
        try
        {
            bool erro = false;
            string mensagem = "";
            // Clearing the class first removes a highlight left by an earlier failed attempt.
            TextBoxName.CssClass = "";

            if (TextBoxName.Text == "")
            {
                // Each missing field adds an HTML line break and a dash. With Name as the only
                // required field, the alert reads RequiredFields, a colon, then the line for Name.
                mensagem += "</br> - " + Resx.Name;
                TextBoxName.CssClass = "fieldBorderStyle";
                erro = true;
            }

            // Enviar mensagem de erro
            if (erro)
            {
                ShowAlertBox(Resx.RequiredFields + ":" + mensagem, "warning");
                return;
            }

            // Identificar se é um novo registro ou uma atualização
            bool isNew = Request.QueryString["idRoles"] == null;
            // id is used only on the update path; new and copy saves ignore it.
            Guid id = SharedUtils.GetGuid(Request.QueryString["idRoles"]);
            bool isCopy = Request.QueryString["idCopy"] != null;

            // For an update, the cached RoleDto instance itself is edited, so the cached Roles
            // list shows the new values even before the database call.
            RoleDto roleDto = (isNew || isCopy) ? new RoleDto() : AuxiliarTables.Roles.FirstOrDefault(x => x.IdRoles == id);


            // Atualizar ou criar novo perfil
            roleDto.Name = TextBoxName.Text;
            roleDto.Description = TextBoxDescription.Text;
            // Mirrors BindProfile's mapping: checked becomes 1, unchecked becomes 0.
            roleDto.OnlyIsData = (ASPxCheckBoxOnlyIsData.Checked == true) ? 1 : 0;

            if (isNew || isCopy)
            {
                // Tentar adicionar o novo perfil ao banco de dados
                if (TimeTrackLogic.Logic.Database.AddRoleDto(roleDto))
                {
                    // Adicionar as funções selecionadas
                    var checkedFunctions = ASPxTreeView1.Nodes
                        .Where(x => x.Checked)
                        .ToList();

                    // Each checked node becomes one association row, keyed by roleDto.IdRoles as
                    // it stands after AddRoleDto returns.
                    foreach (TreeViewNode checkedFunction in checkedFunctions)
                    {
                        FunctionRoleDto functionrole = new FunctionRoleDto
                        {
                            IdFunctions = new Guid(checkedFunction.Name),
                            IdRoles = roleDto.IdRoles
                        };

                        TimeTrackLogic.Logic.Database.AddFunctionRoleDto(functionrole);

                    }

                    // The new role enters the cached list only after the insert succeeded, so the
                    // list page shows it without reloading the table.
                    TimeTrackLogic.Logic.AuxiliarTables.Roles.Add(roleDto);

                    ShowAlertBox(Resx.PermissionsAddedWithSuccess, "success", "ProfileList.aspx");
                }
                else
                {
                    ShowAlertBox(Resx.ErrorAddingNewPermissions, "error");
                }
            }
            else
            {
                // Tentar atualizar o banco de dados
                if (TimeTrackLogic.Logic.Database.UpdateRoleDto(roleDto))
                {
                    // Atualizar as funções selecionadas
                    var selectedFunctions = ASPxTreeView1.Nodes
                        .Where(x => x.Checked)
                        .Select(x => new Guid(x.Name))
                        .ToList();

                    // Identificar IDs já existentes na lista FunctionsOfProfile
                    var existingIds = new HashSet<Guid>(FunctionsOfProfile.Select(b => b.IdFunctions));

                    // Identificar IDs que estão marcados na TreeView mas NÃO estão na FunctionsOfProfile (Adicionar)
                    List<Guid> idsToAdd = selectedFunctions.Where(id => !existingIds.Contains(id)).ToList();

                    // Identificar IDs que estão na FunctionsOfProfile mas NÃO estão marcados na TreeView (Remover)
                    List<Guid> idsToRemove = ASPxTreeView1.Nodes.Where(x => !x.Checked && existingIds.Contains(new Guid(x.Name))).Select(x => new Guid(x.Name)).ToList();

                    // Worked example: the role had functions A and B, and the tree now has B and C
                    // checked. idsToAdd is then C and idsToRemove is A, while B is left alone.
                    // This relies on FunctionsOfProfile still holding the list BindProfile stored
                    // on the first load.
                    foreach (Guid idToAdd in idsToAdd)
                    {
                        // Registrar a associação no banco de dados
                        FunctionRoleDto functionrole = new FunctionRoleDto
                        {
                            IdFunctions = idToAdd,
                            IdRoles = roleDto.IdRoles
                        };

                        TimeTrackLogic.Logic.Database.AddFunctionRoleDto(functionrole);
                    }

                    // The full association list carries the IdFunctionsRoles key needed for
                    // deletion. It is fetched only when something must be removed, and only once
                    // for all removals.
                    if (idsToRemove.Count > 0)
                    {
                        // Remover associações desmarcadas
                        List<FunctionRoleDto> functionRoleDtos = TimeTrackLogic.Logic.Database.GetAllFunctionRoleDto();

                        foreach (Guid idToRemove in idsToRemove)
                        {
                            FunctionRoleDto functionRoleToRemove = functionRoleDtos
                                .FirstOrDefault(x => x.IdFunctions == idToRemove && x.IdRoles == roleDto.IdRoles);

                            // An association not found in the fetched list for this role is
                            // skipped.
                            if (functionRoleToRemove != null)
                            {
                                TimeTrackLogic.Logic.Database.DeleteFunctionRoleDto(functionRoleToRemove.IdFunctionsRoles);
                            }
                        }
                    }

                    ShowAlertBox(Resx.PermissionSuccessfullyUpdated, "success", "ProfileList.aspx");

                }
                else
                {
                    ShowAlertBox(Resx.FailedToUpdatePermissions, "error");
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception is logged, and no alert is shown to the user.
            Shared.Log.Error("Erro in updating role: " + ex);
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Users/ProfileList.aspx");
    }
}
