/*
 * Code-behind for a user control that puts a DevExpress tree list inside a drop-down editor and
 * lets a page pick departments, employees, cost centers, tasks, sectors or canteen plates. Each
 * request reads the shared TimeTrack object from session. It sets the tree to either focus mode or
 * checkbox mode, binds a flat TreeDto list chosen by Type, and wires client script so the
 * drop-down text follows the tree. Most lists are built once and stored on EmployeeDetails, so
 * later requests in the same session reuse them. Public setters pre-select nodes and fill the
 * text, and the getters read the selected or focused nodes back as ids or DTOs.
 */
using System;
using System.Linq;
using time.track.logic;
using time.track.utils.Enums;
using time.track.logic.Dtos;
using System.Collections.Generic;
using System.Data;
using time.track.logic.Resources.Localization;
using TimeLogic;

public class SelectionTree : System.Web.UI.UserControl
{
    /// <summary>
    /// Drop-down editor that hosts the tree in its template and shows the chosen names, joined with
    /// ", ", as its text.
    /// </summary>
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;

    /// <summary>
    /// Picks which list SetTreeDataSource binds. With TreeType.Custom nothing is bound here, so the
    /// page must supply the tree's data itself.
    /// </summary>
    public TreeType Type { get; set; }

    //Sets if a node can be focused, instead of just selecting.
    public bool AllowFocusedNode { get; set; }

    // Ativa e desativa a seleção através do funcionários "dentro do seu departamento(s).
    public bool TreeFromEmployeesDepartments { get; set; }

    // Desativa as pré seleções de departamentos e funcionários e permite uma seleção customizada
    public bool CustomSelection { get; set; }

    // Ativa e desativa a seleção de funcionários no filtro
    public bool SelectEmployeesFromFilter { get; set; } = true;
    /// <summary>
    /// When true, the CloseUp handler built in InitializeClientScripts also calls
    /// ASPxButtonConsult.DoClick(), so a client object with that name must exist on the page.
    /// </summary>
    public bool TriggerButtonOnCloseUp { get; set; }

    /// <summary>
    /// Reads Session["timeTrackLogic"] on every access. It is null when the session has no such
    /// entry, and both lifecycle handlers return early in that case.
    /// </summary>
    public TimeTrack TimeTrackLogic
    {
        get { return (TimeTrack)Session["timeTrackLogic"]; }
    }

    /// <summary>
    /// Client-side names are suffixed with the control ID so that several instances on one page get
    /// distinct JavaScript globals. For example, ID "Sel1" gives ddNodes_Sel1, TreeDeps_Sel1 and
    /// UpdateText_Sel1.
    /// </summary>
    protected string ClientInstanceName { get; set; }
    protected string TreeClientInstanceName { get; set; }
    protected string TreeUpdateScript { get; set; }

    /// <summary>
    /// The tree lives inside the drop-down's template, so it is found by control ID and is null if
    /// the template has no control called "TreeDeps".
    /// </summary>
    public DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps =>
                ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;

    public DevExpress.Web.ASPxDropDownEdit DdNodes => ddNodes;



    #region Events

    /// <summary>
    /// On the first request only, this configures, binds and wires the tree, then restores any
    /// saved selection; Page_Load repeats the same steps, minus the restore, on postbacks.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);

        // The three names are set before any early return so that Page_PreRender can always build
        // its script with them.
        ClientInstanceName = $"ddNodes_{this.ID}";
        TreeClientInstanceName = $"TreeDeps_{this.ID}";
        TreeUpdateScript = $"UpdateText_{this.ID}";

        if (!IsPostBack)
        {
            // Nothing is configured when session data or the tree is missing; the control then
            // renders without a data source or client wiring.
            if (TimeTrackLogic == null || TimeTrackLogic.Logic == null || TimeTrackLogic.Logic.EmployeeDetails == null || TreeDeps == null)
            {
                return;
            }

            // Behavior is set before binding and before CheckInitialSelection, which selects nodes
            // and so needs checkbox mode on and the data already bound.
            ConfigureTreeBehavior();
            if (Type != TreeType.Custom)
            {
                SetTreeDataSource();
            }

            InitializeClientScripts();
            CheckInitialSelection();
        }
    }


    /// <summary>
    /// Builds and registers the script that keeps the drop-down text in step with the tree while it
    /// is open. The CloseUp handler in InitializeClientScripts only covers the moment the drop-down
    /// closes.
    /// </summary>
    protected void Page_PreRender(object sender, EventArgs e)
    {
        // The UpdateText_<ID> function is the callback handed to the tree's GetNodeValues and
        // GetSelectedNodeValues calls in the CloseUp handler.
        string script = $@"
            function {TreeUpdateScript}(value) {{
                {ClientInstanceName}.SetText(value);
            }}
        ";

        // Define o script com base na propriedade AllowFocusedNode
        script += AllowFocusedNode ? $@"
            var timeoutId;
        
            function updateTextOnFocus() {{
                if (typeof {TreeClientInstanceName} !== 'undefined') {{
                    var key = {TreeClientInstanceName}.GetFocusedNodeKey();
                    {TreeClientInstanceName}.GetNodeValues(key, 'name', function(value) {{
                        {ClientInstanceName}.SetText(value);
                    }});
                }}
            }}

            function delayedUpdateText() {{
                updateTextOnFocus();
            }}

            function attachEventHandlers() {{
                if (typeof {TreeClientInstanceName} !== 'undefined') {{
                    {TreeClientInstanceName}.FocusedNodeChanged.RemoveHandler(delayedUpdateText);
                    {TreeClientInstanceName}.FocusedNodeChanged.AddHandler(function(s, e) {{
                        delayedUpdateText();
                    }});
                }}
            }}
        " : $@"
            var timeoutId;

            function updateTextOnSelection() {{
                if (typeof {TreeClientInstanceName} !== 'undefined') {{
                    {TreeClientInstanceName}.GetSelectedNodeValues('name', function(value) {{
                        {ClientInstanceName}.SetText(value);
                    }});
                }}
            }}

            function delayedUpdateText() {{
                if (timeoutId) {{
                    clearTimeout(timeoutId);
                }}
                timeoutId = setTimeout(updateTextOnSelection, 250);
            }}

            function attachEventHandlers() {{
                if (typeof {TreeClientInstanceName} !== 'undefined') {{
                    {TreeClientInstanceName}.SelectionChanged.RemoveHandler(delayedUpdateText);
                    {TreeClientInstanceName}.SelectionChanged.AddHandler(function(s, e) {{
                        delayedUpdateText();
                    }});
                }}
            }}
        ";


        // Registrar os eventos no carregamento da página e após postbacks
        script += @"
            // Garante que os eventos sejam reaplicados após postbacks
            document.addEventListener('DOMContentLoaded', function () {{
                attachEventHandlers();
            }});

            // Para AJAX Postbacks do DevExpress
            Sys.WebForms.PageRequestManager.getInstance().add_endRequest(function () {{
                attachEventHandlers();
            }});
        ";

        // Registra o script no cliente com base no estado do postback
        if (!IsPostBack || !(System.Web.UI.ScriptManager.GetCurrent(Page)?.IsInAsyncPostBack ?? false))
        {
            // Runs on the first request and on full postbacks, and is skipped only during an async
            // partial postback. If the page has no ScriptManager, GetCurrent gives null, the ??
            // yields false, and the script is still registered.
            System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), $"TreeUpdateScript_{this.ID}", script, true);
        }


    }


    /// <summary>
    /// On postback the tree is set up and bound again in every request. The getters below cast
    /// node.DataItem to TreeDto, so they depend on the tree being bound with TreeDto lists in the
    /// current request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack) // Return tree on postback.
        {
            if (TimeTrackLogic == null || TimeTrackLogic.Logic == null || TimeTrackLogic.Logic.EmployeeDetails == null || TreeDeps == null)
            {
                return;
            }

            ConfigureTreeBehavior();
            if (Type != TreeType.Custom)
            {
                SetTreeDataSource();
            }

            InitializeClientScripts();
        }
    }

    #endregion

    #region Public

    /// <summary>
    /// Assigns the client names and a CloseUp handler that copies the focused node's name, or all
    /// selected names, into the drop-down text through UpdateText_&lt;ID&gt;.
    /// </summary>
    private void InitializeClientScripts()
    {
        DdNodes.ClientInstanceName = ClientInstanceName;
        TreeDeps.ClientInstanceName = TreeClientInstanceName;
        ddNodes.ClientSideEvents.CloseUp = AllowFocusedNode ?
            $"function(s, e) {{ var key = {TreeClientInstanceName}.GetFocusedNodeKey(); {TreeClientInstanceName}.GetNodeValues(key, 'name', {TreeUpdateScript}); {(TriggerButtonOnCloseUp ? "ASPxButtonConsult.DoClick();" : "")} }}" :
            $"function(s, e) {{ {TreeClientInstanceName}.GetSelectedNodeValues('name', {TreeUpdateScript}); {(TriggerButtonOnCloseUp ? "ASPxButtonConsult.DoClick();" : "")} }}";
    }

    /// <summary>
    /// Focus mode and checkbox mode exclude each other. In selection mode, recursive selection
    /// means checking a department also checks every node beneath it.
    /// </summary>
    private void ConfigureTreeBehavior()
    {
        TreeDeps.SettingsBehavior.AllowFocusedNode = AllowFocusedNode;
        TreeDeps.SettingsSelection.AllowSelectAll = !AllowFocusedNode;
        TreeDeps.SettingsSelection.Enabled = !AllowFocusedNode;
        TreeDeps.SettingsSelection.Recursive = !AllowFocusedNode;
    }

    /// <summary>
    /// Each case assigns a flat list whose FatherId values form the hierarchy. A Type with no case
    /// leaves DataSource as it was, and DataBind still runs.
    /// </summary>
    private void SetTreeDataSource()
    {
        switch (Type)
        {
            case TreeType.DepartmentsAll:
                TreeDeps.DataSource = TimeTrackLogic.Logic.EmployeeDetails.TreeDepartmentsList;
                break;
            case TreeType.DepartmentsEmployeesAll:
                TreeDeps.DataSource = TimeTrackLogic.Logic.EmployeeDetails.TreeDepartmentsEmployeesList;
                break;
            case TreeType.CostCenter:
                TreeDeps.DataSource = TimeTrackLogic.Logic.EmployeeDetails.TreeCostCenterList;
                break;
            case TreeType.TaskManagement:
                TreeDeps.DataSource = TimeTrackLogic.Logic.EmployeeDetails.TreeCostCenterTasksList;
                break;
            case TreeType.WarningsEmployees:
                TreeDeps.DataSource = GetWarningsEmployeesDataSource();
                break;
            case TreeType.SectorsMovements:
                TreeDeps.DataSource = GetSectorsMovementsDataSource();
                break;
            case TreeType.CanteenPlatesType:
                TreeDeps.DataSource = GetCanteenPlatesTypeDataSource();
                break;
            case TreeType.CanteenPlates:
                TreeDeps.DataSource = GetCanteenPlatesDataSource();
                break;
            case TreeType.DepartmentsEmployeesAllToId:
                TreeDeps.DataSource = GetDepartmentsEmployeesAllDataSource();
                break;
            case TreeType.DepartmentEmployeesIdZero:
                TreeDeps.DataSource = GetDepartmentsEmployeesOfTheDepartmentDataSource();
                break;
        }
        TreeDeps.DataBind();
    }

    /// <summary>
    /// The AllowToSendWarningsToAll parameter decides between the full department/employee list,
    /// built lazily, and the session's regular TreeDepartmentsEmployeesList.
    /// </summary>
    private List<TreeDto> GetWarningsEmployeesDataSource()
    {
        if (TimeTrackLogic.Logic.Parameters.ParametersDto.AllowToSendWarningsToAll)
        {
            if (TimeTrackLogic.Logic.EmployeeDetails.TreeDepartmentsEmployeesAllList == null)
            {
                InitializeTreeDepartmentEmployeesAll();
            }

            return TimeTrackLogic.Logic.EmployeeDetails.TreeDepartmentsEmployeesAllList;
        }

        return TimeTrackLogic.Logic.EmployeeDetails.TreeDepartmentsEmployeesList;
    }

    /// <summary>
    /// Lazy getter: the list is built only while its EmployeeDetails slot is null. After that, the
    /// stored copy is reused for the rest of the session, because nothing here resets it.
    /// </summary>
    private List<TreeDto> GetSectorsMovementsDataSource()
    {
        if (TimeTrackLogic.Logic.EmployeeDetails.TreeSectorsMovementsList == null)
        {
            InitializeSectorsMovementsDataSource();
        }

        return TimeTrackLogic.Logic.EmployeeDetails.TreeSectorsMovementsList;
    }

    private List<TreeDto> GetCanteenPlatesTypeDataSource()
    {
        if (TimeTrackLogic.Logic.EmployeeDetails.TreeCanteenPlatesTypeList == null)
        {
            InitializeCanteenPlatesTypeDataSource();
        }

        return TimeTrackLogic.Logic.EmployeeDetails.TreeCanteenPlatesTypeList;
    }

    private List<TreeDto> GetCanteenPlatesDataSource()
    {
        if (TimeTrackLogic.Logic.EmployeeDetails.TreeCanteenPlatesList == null)
        {
            InitializeCanteenPlatesDataSource();
        }

        return TimeTrackLogic.Logic.EmployeeDetails.TreeCanteenPlatesList;
    }

    private List<TreeDto> GetDepartmentsEmployeesAllDataSource()
    {
        if (TimeTrackLogic.Logic.EmployeeDetails.TreeDepartmentsEmployeesAllList == null)
        {
            InitializeTreeDepartmentEmployeesAll();
        }

        return TimeTrackLogic.Logic.EmployeeDetails.TreeDepartmentsEmployeesAllList;
    }

    private List<TreeDto> GetDepartmentsEmployeesOfTheDepartmentDataSource()
    {
        if (TimeTrackLogic.Logic.EmployeeDetails.TreeDepartmentsEmployeesOfTheDepartmentList == null)
        {
            InitializeEmployeesOfTheDepartment();
        }

        return TimeTrackLogic.Logic.EmployeeDetails.TreeDepartmentsEmployeesOfTheDepartmentList;
    }

    /// <summary>
    /// Builds a three-level flat tree: a single root, the department branch under it, and employees
    /// under their own departments. The result is stored on EmployeeDetails for later requests.
    /// </summary>
    private void InitializeTreeDepartmentEmployeesAll() // Initialize at page_load
    {
        // Register Employees
        var employees = TimeTrackLogic.Logic.Database.GetEmployeeListDtoByUser(Oids.idUsers, true, false, Oids.idEmployee);

        // Add Company
        var allList = new List<TreeDto>()
        {
            new TreeDto
            {
                // The root takes Oids.idDepartment as its id, so departments and employees whose
                // FatherId is that id appear directly beneath it. Its label falls back to
                // Resx.AllM when CompanyName is null or empty.
                Id = Oids.idDepartment,
                FatherId = null,
                Number = "",
                Name = string.IsNullOrEmpty(TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName) ? Resx.AllM : TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName,
                Type = TreeChildType.Department
            }
        };

        // Add Department Branch
        foreach (var department in TimeTrackLogic.Logic.EmployeeDetails.DepartmentList)
        {
            // The department carrying the root's id is skipped, so the tree never holds two nodes
            // with the same key.
            if (department.IdDepartment != Oids.idDepartment)
            {
                allList.Add(new TreeDto
                {
                    Id = department.IdDepartment,
                    FatherId = department.IdFather,
                    Number = department.Code,
                    Name = department.Name,
                    Type = TreeChildType.Department
                });
            }
        }

        // Add Employees
        foreach (var employee in employees)
        {
            // FatherName is copied here so that GetSelectedNodesReport can fill DepartmentName
            // from the tree alone.
            allList.Add(new TreeDto
            {
                Id = employee.IdEmployees,
                FatherId = employee.Department.IdDepartment,
                Number = employee.Number.ToString(),
                Name = employee.Name,
                Type = TreeChildType.Employee,
                RhNumber = employee.RhEmployeeNumber,
                FatherName = employee.Department.Name
            });
        }

        TimeTrackLogic.Logic.EmployeeDetails.TreeDepartmentsEmployeesAllList = allList;
    }

    /// <summary>
    /// Same layout as InitializeTreeDepartmentEmployeesAll, but the employees come from a sector
    /// query that is scoped by the user's role.
    /// </summary>
    private void InitializeSectorsMovementsDataSource() // Initialize at page_load
    {
        var depIds = new List<Guid>();
        var employeIds = Guid.Empty;

        // Admins pass the empty list and Guid.Empty exactly as initialized. Users with
        // OnlyIsDataBool pass only their own employee id; everyone else passes the ids of their
        // department list.
        if (!TimeTrackLogic.Logic.EmployeeDetails.Role.IsAdmin)
        {
            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                employeIds = TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees;
            }
            else
            {
                depIds = TimeTrackLogic.Logic.EmployeeDetails.DepartmentList.Select(x => x.IdDepartment).ToList();
            }
        }

        // Register Sector Movements
        var employees = TimeTrackLogic.Logic.Database.GetEmployeesBySectorAvailable(depIds, employeIds);

        // Add Company
        var allList = new List<TreeDto>()
        {
            new TreeDto
            {
                Id = Oids.idDepartment,
                FatherId = null,
                Number = "",
                Name = Resx.AllM,
                Type = TreeChildType.Department
            }
        };

        // Add Department Branch
        foreach (var department in TimeTrackLogic.Logic.EmployeeDetails.DepartmentList)
        {
            if (department.IdDepartment != Oids.idDepartment)
            {
                allList.Add(new TreeDto
                {
                    Id = department.IdDepartment,
                    FatherId = department.IdFather,
                    Number = department.Code,
                    Name = department.Name,
                    Type = TreeChildType.Department
                });
            }
        }

        // Add Employees
        foreach (var employee in employees)
        {
            // FatherName is left empty for these employees, so GetSelectedNodesReport returns an
            // empty DepartmentName for nodes taken from this tree.
            allList.Add(new TreeDto
            {
                Id = employee.IdEmployees,
                FatherId = employee.IdDepartment,
                Number = employee.Number.ToString(),
                Name = employee.Name,
                Type = TreeChildType.Employee,
                RhNumber = employee.RhEmployeeNumber,
                FatherName = string.Empty
            });
        }

        TimeTrackLogic.Logic.EmployeeDetails.TreeSectorsMovementsList = allList;
    }

    /// <summary>
    /// A two-level tree of plate types under a root keyed by Oids.idCanteenPlatesType. A type with
    /// that same id is skipped so the root key stays unique.
    /// </summary>
    private void InitializeCanteenPlatesTypeDataSource() // Initialize at page_load
    {
        var plates_type = TimeTrackLogic.Logic.Database.GetAllCanteenPlateTypeDto();

        var treeCanteenPlatesTypeList = new List<TreeDto>()
        {
            new TreeDto
            {
                Id = Oids.idCanteenPlatesType,
                FatherId = null,
                Number = "",
                Name = Resx.AllM,
                Type = TreeChildType.CanteenPlateType
            }
        };

        foreach (var platesType in plates_type)
        {
            if (platesType.Id != Oids.idCanteenPlatesType)
            {
                treeCanteenPlatesTypeList.Add(new TreeDto
                {
                    Id = platesType.Id,
                    FatherId = platesType.IdFather,
                    Number = "",
                    Name = platesType.Name,
                    Type = TreeChildType.CanteenPlateType
                });
            }
        }

        TimeTrackLogic.Logic.EmployeeDetails.TreeCanteenPlatesTypeList = treeCanteenPlatesTypeList;
    }

    /// <summary>
    /// Same type hierarchy as InitializeCanteenPlatesTypeDataSource, with each plate added as a
    /// leaf under its plate type.
    /// </summary>
    private void InitializeCanteenPlatesDataSource() // Initialize at page_load
    {
        var plates_types = TimeTrackLogic.Logic.Database.GetAllCanteenPlateTypeDto();
        var plates = TimeTrackLogic.Logic.Database.GetAllCanteenPlateDto();

        var treeCanteenPlatesTypeList = new List<TreeDto>()
        {
            new TreeDto
            {
                Id = Oids.idCanteenPlatesType,
                FatherId = null,
                Number = "",
                Name = Resx.AllM,
                Type = TreeChildType.CanteenPlateType
            }
        };

        foreach (var platesTypes in plates_types)
        {
            if (platesTypes.Id != Oids.idCanteenPlatesType)
            {
                treeCanteenPlatesTypeList.Add(new TreeDto
                {
                    Id = platesTypes.Id,
                    FatherId = platesTypes.IdFather,
                    Number = "",
                    Name = platesTypes.Name,
                    Type = TreeChildType.CanteenPlateType
                });
            }
        }

        // Add Canteen Plates
        foreach (var pt in plates)
        {
            // Plates are not checked against the root id; each hangs under the type given by
            // IdCanteenPlatesType.
            treeCanteenPlatesTypeList.Add(new TreeDto
            {
                Id = pt.Id,
                FatherId = pt.IdCanteenPlatesType,
                Number = "",
                Name = pt.Name,
                Type = TreeChildType.CanteenPlate
            });
        }

        TimeTrackLogic.Logic.EmployeeDetails.TreeCanteenPlatesList = treeCanteenPlatesTypeList;
    }

    /// <summary>
    /// A single-level list: every employee is attached directly to a root keyed by the current
    /// user's department, whatever department the employee is actually in.
    /// </summary>
    private void InitializeEmployeesOfTheDepartment() // Initialize at page_load
    {
        var list = new List<TreeDto>() {
                new TreeDto
                {
                    Id = TimeTrackLogic.Logic.EmployeeDetails.Employee.IdDepartment,
                    FatherId = null,
                    Number = "",
                    Name = Resx.AllM,
                    Type = TreeChildType.Department
                }
            };

        // Admins see every entry of EmployeeEnabledList. Other users see the employees of their
        // department and its child departments, read from the database.
        if (TimeTrackLogic.Logic.EmployeeDetails.Role.IsAdmin)
        {
            foreach (var employee in TimeTrackLogic.Logic.EmployeeDetails.EmployeeEnabledList)
            {
                list.Add(new TreeDto
                {
                    Id = employee.IdEmployees,
                    FatherId = TimeTrackLogic.Logic.EmployeeDetails.Employee.IdDepartment,
                    Number = employee.Number.ToString(),
                    Name = employee.Name,
                    Type = TreeChildType.Employee
                });
            }
        }
        else
        {
            var employees = TimeTrackLogic.Logic.Database.GetEmployeeAggregateDtoByDepartments(TimeTrackLogic.Logic.EmployeeDetails.GetDepartmentAndChildrenIds());
            foreach (var employee in employees)
            {
                list.Add(new TreeDto
                {
                    Id = employee.IdEmployees,
                    FatherId = TimeTrackLogic.Logic.EmployeeDetails.Employee.IdDepartment,
                    Number = employee.Number.ToString(),
                    Name = employee.Name,
                    Type = TreeChildType.Employee
                });
            }
        }

        TimeTrackLogic.Logic.EmployeeDetails.TreeDepartmentsEmployeesOfTheDepartmentList = list;
    }

    /// <summary>
    /// Called only on the first request, and it acts only in checkbox mode on the
    /// DepartmentsEmployeesAll tree, the same case in which ddNodes_TextChanged saves the
    /// selection.
    /// </summary>
    private void CheckInitialSelection()
    {
        if (!AllowFocusedNode && Type == TreeType.DepartmentsEmployeesAll)
        {
            CheckSelectedEmployeesTree();
        }
    }


    /// <summary>
    /// Restores the selection saved by ddNodes_TextChanged. When any guard fails, the tree is left
    /// with nothing selected and the text becomes empty.
    /// </summary>
    public void CheckSelectedEmployeesTree()
    {
        TreeDeps.UnselectAll(false);

        var nodeNames = new List<string>();
        if (!TreeFromEmployeesDepartments && !CustomSelection && SelectEmployeesFromFilter && TimeTrackLogic.Logic.EmployeeDetails.TreeEmployeesSelectedList != null)
        {
            nodeNames = SetSelectedNodesFromList(TimeTrackLogic.Logic.EmployeeDetails.TreeEmployeesSelectedList);
        }

        ddNodes.Text = string.Join(", ", nodeNames);
    }

    /// <summary>
    /// Display names come from the tree nodes. An id with no matching node still adds an empty
    /// string, so two items with the second missing give the text "A, ".
    /// </summary>
    public void SetTreeFromZoneTaskManagement(List<ZoneTaskManagementDto> costCenters)
    {
        TreeDeps.UnselectAll(false);

        var nodeNames = new List<string> { };

        foreach (var item in costCenters)
        {
            nodeNames.Add(SetSelectedNode(item.IdTaskManagement));
        }

        ddNodes.Text = string.Join(", ", nodeNames);
    }

    /// <summary>
    /// Unlike SetTreeFromZoneTaskManagement, the text uses the DTO's own Name, so it lists every
    /// cost center passed in even when its node is not in the tree.
    /// </summary>
    public void SetTreeFromEmployeesCostCenter(List<CostCenterDto> costCenters)
    {
        TreeDeps.UnselectAll(false);

        var nodeNames = new List<string>();

        foreach (var item in costCenters)
        {
            SetSelectedNode(item.IdCostCenter);
            nodeNames.Add(item.Name);
        }

        ddNodes.Text = string.Join(", ", nodeNames);
    }

    /// <summary>
    /// The entry whose id equals the root's id is shown with the company name from parameters;
    /// every other entry uses its own Name.
    /// </summary>
    public void SetTreeFromEmployeesDepartments(List<DepartmentDto> departments)
    {
        TreeDeps.UnselectAll(false);

        var nodeNames = new List<string>();

        foreach (var item in departments)
        {
            SetSelectedNode(item.IdDepartment);
            nodeNames.Add(item.IdDepartment == Oids.idDepartment ? TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName : item.Name);
        }

        ddNodes.Text = string.Join(", ", nodeNames);
    }

    /// <summary>
    /// Overload for a DataTable holding idDepartment and name columns. The names are taken from the
    /// rows, not from the tree.
    /// </summary>
    public void SetTreeFromEmployeesDepartments(DataTable dtUserDepartment)
    {
        TreeDeps.UnselectAll(false);

        var nodeNames = GetSelectedNodesFromDataTable(dtUserDepartment, "idDepartment", "name");

        ddNodes.Text = string.Join(", ", nodeNames);
    }

    /// <summary>
    /// Selects the ids of a caller-supplied list, the path used when CustomSelection is on and the
    /// session-based restore is skipped.
    /// </summary>
    public void SetCustomSelection(List<TreeDto> treeCustomEmployeesSelectedList)
    {
        TreeDeps.UnselectAll(false);

        var nodeNames = SetSelectedNodesFromList(treeCustomEmployeesSelectedList);

        ddNodes.Text = string.Join(", ", nodeNames);
    }

    /// <summary>
    /// Guid.Parse throws FormatException when a cell's text is not a GUID, including a DBNull cell,
    /// whose ToString gives an empty string.
    /// </summary>
    private List<string> GetSelectedNodesFromDataTable(DataTable table, string idColumn, string nameColumn)
    {
        var nodeChoose = new List<string> { };

        foreach (DataRow row in table.Rows)
        {
            SetSelectedNode(Guid.Parse(row[idColumn].ToString()));
            nodeChoose.Add(row[nameColumn].ToString());
        }

        return nodeChoose;
    }

    /// <summary>
    /// Unlike the other setters, ids whose node is missing add nothing to the text, so no empty
    /// entries appear between commas.
    /// </summary>
    public void SetSelectedNodesFromList(List<Guid> list)
    {
        var nodeChoose = new List<string> { };

        foreach (var item in list)
        {
            var name = SetSelectedNode(item);
            if (!string.IsNullOrEmpty(name))
            {
                nodeChoose.Add(name);
            }
        }

        ddNodes.Text = string.Join(", ", nodeChoose);
    }

    /// <summary>
    /// Names come from the passed DTOs, so the text can list items whose ids were not found in the
    /// tree.
    /// </summary>
    private List<string> SetSelectedNodesFromList(List<TreeDto> list)
    {
        var nodeChoose = new List<string> { };

        foreach (var item in list)
        {
            SetSelectedNode(item.Id);
            nodeChoose.Add(item.Name);
        }

        return nodeChoose;
    }

    /// <summary>
    /// Server-side TextChanged handler that saves the checked nodes to session, which
    /// CheckSelectedEmployeesTree reads back on a later first request.
    /// </summary>
    protected void ddNodes_TextChanged(object sender, EventArgs e)
    {
        if (TimeTrackLogic == null || TimeTrackLogic.Logic == null || TimeTrackLogic.Logic.EmployeeDetails == null)
        {
            return;
        }

        // Saving happens only under the same combination of flags that CheckSelectedEmployeesTree
        // requires before it restores.
        if (Type == TreeType.DepartmentsEmployeesAll && !TreeFromEmployeesDepartments && !AllowFocusedNode && !CustomSelection)
        {
            // The saved list is replaced rather than added to, so unchecking a node also removes
            // it from what is restored later.
            TimeTrackLogic.Logic.EmployeeDetails.TreeEmployeesSelectedList = new List<TreeDto>();
            foreach (var item in TreeDeps.GetSelectedNodes())
            {
                TimeTrackLogic.Logic.EmployeeDetails.TreeEmployeesSelectedList.Add((TreeDto)item.DataItem);
            }
        }
    }

    /// <summary>
    /// Focuses the node and copies its name into the text. When the id is not found, both the focus
    /// and the text stay as they were.
    /// </summary>
    public void SetFocusedNode(Guid id)
    {
        var node = TreeDeps.FindNodeByFieldValue("Id", id);
        if (node != null)
        {
            node.Focus();
            ddNodes.Text = ((TreeDto)TreeDeps.FocusedNode.DataItem).Name;
        }
    }

    /// <summary>
    /// The given name is written to the text even when no node matches the id.
    /// </summary>
    public void SetFocusedNode(Guid id, string name)
    {
        var node = TreeDeps.FindNodeByFieldValue("Id", id);
        node?.Focus();

        ddNodes.Text = name;
    }

    /// <summary>
    /// Marks the node as checked and returns its name. It returns string.Empty when the id is
    /// absent, which callers use to detect a missing node.
    /// </summary>
    public string SetSelectedNode(Guid id)
    {
        var node = TreeDeps.FindNodeByFieldValue("Id", id);
        if (node != null)
        {
            node.Selected = true;
            return ((TreeDto)node.DataItem).Name;
        }

        return string.Empty;
    }

    /// <summary>
    /// Returns null when nothing is focused, for example when the tree is in checkbox mode.
    /// </summary>
    public TreeDto GetFocusedNode()
    {
        if (TreeDeps.FocusedNode == null)
            return null;

        return (TreeDto)TreeDeps.FocusedNode.DataItem;
    }

    /// <summary>
    /// Users with OnlyIsDataBool get the session's IdEmployeeList, whatever is checked in the tree;
    /// everyone else gets the checked employee nodes.
    /// </summary>
    public List<Guid> GetSelectedEmployeesByRole()
    {
        if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
        {
            return TimeTrackLogic.Logic.EmployeeDetails.IdEmployeeList;
        }
        else
        {
            return GetSelectedNodes(TreeChildType.Employee);
        }
    }

    public List<Guid> GetSelectedEmployees()
    {
        return GetSelectedNodes(TreeChildType.Employee);
    }

    public List<Guid> GetSelectedDepartments()
    {
        return GetSelectedNodes(TreeChildType.Department);
    }

    /// <summary>
    /// Passing null returns every checked id. For example, with one department and two employees
    /// checked, a null type gives three ids and TreeChildType.Employee gives two.
    /// </summary>
    public List<Guid> GetSelectedNodes(TreeChildType? type = null)
    {
        return TreeDeps
           .GetSelectedNodes()
           .Select((DevExpress.Web.ASPxTreeList.TreeListNode node) => node.DataItem as TreeDto)
           .Where(x => x != null && (!type.HasValue || x.Type == type.Value))
           .Select(x => x.Id)
           .ToList();
    }

    /// <summary>
    /// Builds report rows for the checked employee nodes only. A Number that does not parse becomes
    /// 0 ("0042" gives 42, "" gives 0), and a null FatherId becomes Oids.idDepartment.
    /// </summary>
    public List<EmployeeReportDto> GetSelectedNodesReport()
    {
        return TreeDeps
           .GetSelectedNodes()
           .Select((DevExpress.Web.ASPxTreeList.TreeListNode node) => (TreeDto)node.DataItem)
           .Where(treeDto => treeDto.Type == TreeChildType.Employee)
           .Select(treeDto => new EmployeeReportDto
           {
               IdEmployees = treeDto.Id,
               Number = int.TryParse(treeDto.Number, out var number) ? number : 0,
               Name = treeDto.Name,
               RhEmployeeNumber = treeDto.RhNumber,
               DepartmentName = treeDto.FatherName,
               IdDepartment = treeDto.FatherId ?? Oids.idDepartment
           })
           .ToList();
    }

    /// <summary>
    /// Returns the checked employee ids, each in single quotes and joined by ", ". With two
    /// employees checked this gives "'id1', 'id2'", and with none checked it gives an empty string.
    /// </summary>
    public string GetSelectedIdEmployeesList()
    {
        return string.Join(", ", TreeDeps.GetSelectedNodes()
            .Select((DevExpress.Web.ASPxTreeList.TreeListNode node) => node.DataItem as TreeDto)
            .Where(x => x != null && x.Type == TreeChildType.Employee)
            .Select(x => $"'{x.Id}'"));
    }

    #endregion

}
