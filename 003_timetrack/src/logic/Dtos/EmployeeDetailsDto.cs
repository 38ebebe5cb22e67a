using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using time.track.logic.Dtos;

namespace time.track.logic.Dtos
{

    /// <summary>
    /// DTO de detalles de empleado. Contiene el empleado seleccionado y las listas de valores asociadas a la lógica de la pantalla que está utilizando este DTO. 
    /// </summary>
    public class EmployeeDetailsDto
    {

        /// <summary>
        /// Empleado seleccionado.
        /// </summary>
        public EmployeeDto Employee { get; set; }

        /// <summary>
        /// Imagen del empleado.
        /// </summary>
        public EmployeePictureDto EmployeePicture { get; set; }

        /// <summary>
        /// Lista de los Id de los empleados, solo esta el empleado seleccionado.
        /// </summary>
        public List<Guid> IdEmployeeList
        {
            // Computed from Employee on each read and not stored, so it stays in step with
            // whatever Employee currently holds.
            get
            {
                // A new one-item list is built on every read, so changes to it are never kept. It
                // throws if Employee is null.
                return new List<Guid>() { Employee.IdEmployees };
            }
        }

        /// <summary>
        /// Lista de los empleados, solo esta el empleado seleccionado.
        /// </summary>
        public List<EmployeeReportDto> EmployeeReportList
        {
            // Computed on each read like IdEmployeeList, so edits to the returned report item are
            // lost.
            get
            {
                // Describes only the selected employee, with its department name taken from
                // Department rather than from DepartmentList. It throws if Employee or Department
                // is null. A fresh list and item are built on each read.
                return new List<EmployeeReportDto>()
{
                    new EmployeeReportDto
                    {
                        // The id, name and numbers are copied from Employee at read time, so later
                        // changes to Employee show only on the next read.
                        IdEmployees = Employee.IdEmployees,
                        Name = Employee.Name,
                        DepartmentName = Department.Name,
                        Number = Employee.Number,
                        RhEmployeeNumber = Employee.RhEmployeeNumber
                    }
};
            }
        }

        /// <summary>
        /// Departamento del empleado.
        /// </summary>
        public DepartmentDto Department { get; set; }

        /// <summary>
        /// Usuario del empleado. Puede ser nulo.
        /// </summary>
        public UserDto User { get; set; }

        /// <summary>
        /// Parámetros del empleado.
        /// </summary>
        public EmployeeParameterSettings EmployeeParameters { get; set; }

        /// <summary>
        /// Parámetros de la empresa.
        /// </summary>
        public ParameterSettings Parameters { get; set; }

        /// <summary>
        /// Perfil del empleado. Puede ser nulo.
        /// </summary>
        public RoleDto Role { get; set; }

        /// <summary>
        /// Funciones.
        /// </summary>
        public List<FunctionDto> FunctionList { get; set; }

        /// <summary>
        /// Motivos.
        /// </summary>
        public List<ReasonDto> ReasonList { get; set; }

        /// <summary>
        /// Sectores.
        /// </summary>
        public List<SectorDto> SectorList { get; set; }

        /// <summary>
        /// Escalas de inasistencia.
        /// </summary>
        public List<ScaleServiceDto> ScaleServiceList { get; set; }

        /// <summary>
        /// Lista de todos los centros de costo.
        /// </summary>
        public List<CostCenterDto> CostCenterList { get; set; }

        /// <summary>
        /// Lista de todos los departamentos.
        /// </summary>
        public List<DepartmentDto> DepartmentList { get; set; }

        /// <summary>
        /// Lista de todos los dispositivos.
        /// </summary>
        public List<DeviceDto> DeviceList { get; set; }

        /// <summary>
        /// Devuelve la lista de dispositivos habilitados cuyo tipo es válido para procesar.
        /// </summary>
        public List<DeviceDto> DeviceToProcessList { get { return DeviceList.Where(x => x.Enable == true && time.track.utils.Dtos.Helpers.ValidDeviceTypes.ValidTypes.Contains(x.Type)).ToList(); } }

        /// <summary>
        /// Devuelve la lista de dispositivos habilitados.
        /// </summary>
        public List<DeviceDto> DeviceEnabledList { get { return DeviceList.Where(x => x.Enable == true).ToList(); } }

        /// <summary>
        /// Devuelve la lista de dispositivos habilitados con excepcion del sistema.
        /// </summary>
        public List<DeviceDto> DeviceEnabledWithoutSystemList { get { return DeviceList.Where(x => x.Enable == true && x.IdDevices != Oids.idDevices).ToList(); } }

        /// <summary>
        /// Lista de todos los empleados.
        /// </summary>
        public List<EmployeeAggregateDto> EmployeeList { get; set; }

        /// <summary>
        /// Devuelve la lista de empleados habilitados.
        /// </summary>
        public List<EmployeeAggregateDto> EmployeeEnabledList { get { return EmployeeList.Where(x => x.Employee.Enable == true && (x.Employee.TypeOfApproval == TypeOfApproval.Conformado || x.Employee.TypeOfApproval == TypeOfApproval.ConformadoAutomatico || x.Employee.TypeOfApproval == TypeOfApproval.Habilitado)).ToList(); } }
       
        /// <summary>
        /// Devuelve la lista de empleados deshabilitados.
        /// </summary>
        public List<EmployeeAggregateDto> EmployeeDisabledList { get { return EmployeeList.Where(x => x.Employee.Enable == false && (x.Employee.TypeOfApproval == TypeOfApproval.Conformado || x.Employee.TypeOfApproval == TypeOfApproval.ConformadoAutomatico || x.Employee.TypeOfApproval == TypeOfApproval.Habilitado)).ToList(); } }

        /// <summary>
        /// Lista de superiores del empleado seleccionado.
        /// </summary>
        public List<EmployeeSuperiorDto> EmployeeSuperiorList { get; set; }

        /// <summary>
        /// Lista de subordinados.
        /// </summary>
        public List<EmployeeSuperiorDto> EmployeeSubordinatesList { get; set; }

        /// <summary>
        /// Lista de todos los perfiles.
        /// </summary>
        public List<ProfileDto> ProfileList { get; set; }

        /// <summary>
        /// Devuelve la lista de perfiles habilitados.
        /// </summary>
        public List<ProfileDto> ProfileEnabledList { get { return ProfileList.Where(x => x.Enabled == true).ToList(); } }

        /// <summary>
        /// Devuelve la lista de los perfiles habilitados con excepcion del perfil del sistema.
        /// </summary>
        public List<ProfileDto> ProfileEnabledWithoutSystemList { get { return ProfileList.Where(x => x.Enabled == true && x.IdProfile != Oids.idProfile).ToList(); } }

        /// <summary>
        /// Lista de todas las horarios.
        /// </summary>
        public List<ScheduleDto> ScheduleList { get; set; }

        /// <summary>
        /// Devuelve la lista de horarios habilitados.
        /// </summary>
        public List<ScheduleDto> ScheduleEnabledList { get { return ScheduleList.Where(x => x.Enabled == true).ToList(); } }

        /// <summary>
        /// Devuelve la lista de los horarios habilitadas con excepcion del horario del sistema.
        /// </summary>
        public List<ScheduleDto> ScheduleEnabledWithoutSystemList { get { return ScheduleList.Where(x => x.Enabled == true && x.IdSchedules != Oids.idSchedules).ToList(); } }

        /// <summary>
        /// Lista de todas las opciones del menu administrativo.
        /// </summary>
        public List<MenuItem> MenuItems { get; set; }

        /// <summary>
        /// Lista de todas las opciones del menu del acceso.
        /// </summary>
        public List<MenuItem> MenuItemsAccess { get; set; }

        /// <summary>
        /// Nombre mostrado en el header.
        /// </summary>
        public string HeaderName { get; set; }

        /// <summary>
        /// Url del componente que se muestra del menu principal al seleccionar la opcion del menu Inicio.
        /// </summary>
        public string HomeUrl { get; set; }

        /// <summary>
        /// Url del componente que se muestra del menu de acceso al seleccionar la opcion del menu Inicio.
        /// </summary>
        public string HomeUrlAccess { get; set; }

        /// <summary>
        /// Nombre del css especifico de la empresa.
        /// </summary>
        public string CompanyCSS { get; set; }

        /// <summary>
        /// Fecha inicio para filtrar los logs e incidencias. 
        /// </summary>
        public DateTime StartDateFilters { get; set; }

        /// <summary>
        /// Fecha fin para filtrar los logs e incidencias. 
        /// </summary>
        public DateTime EndDateFilters { get; set; }

        /// <summary>
        /// String con los Ids de los departamentos entre comillas y separados por coma.
        /// </summary>
        public string DepartmentIds { get { return string.Join(", ", DepartmentList.Select(d => string.Format("'{0}'", d.IdDepartment))); } }

        /// <summary>
        /// Lista del arbol de los departamentos, con los padres y los hijos de cada nodo. 
        /// Se usa en la pantalla del organigrama.
        /// </summary>
        public List<TreeDto> TreeDepartmentsList { get; set; }

        /// <summary>
        /// Treeview que muestra todos los departamentos y sus empleados.
        /// </summary>
        public List<TreeDto> TreeDepartmentsEmployeesList { get; set; }

        /// <summary>
        /// Treeview de los Centros de Costos y sus dependencias.
        /// </summary>
        public List<TreeDto> TreeCostCenterList { get; set; }

        /// <summary>
        /// Treeview de los Centros de Costos de las Tareas y sus dependencias.
        /// </summary>
        public List<TreeDto> TreeCostCenterTasksList { get; set; }

        /// <summary>
        /// Treeview de los tipos de platos de la cantina.
        /// </summary>
        public List<TreeDto> TreeCanteenPlatesTypeList { get; set; }

        /// <summary>
        /// Treeview de los empleados con sus sectores a agregar en la pantalla de movimientos.
        /// </summary>
        public List<TreeDto> TreeEmployeesSectorsAddMovementsList { get; set; }

        /// <summary>
        /// Treeview de los empleados seleccionados en la pantalla de movimientos.
        /// </summary>
        public List<TreeDto> TreeEmployeesSelectedList { get; set; }

        /// <summary>
        /// Lista de los departamentos y sus empleados.
        /// </summary>
        public List<TreeDto> TreeDepartmentsEmployeesAllList { get; set; }

        /// <summary>
        /// Lista de los departamentos y sus empleados de cada departamento.
        /// </summary>
        public List<TreeDto> TreeDepartmentsEmployeesOfTheDepartmentList { get; set; }

        /// <summary>
        /// Lista de los sectores y sus movimientos.
        /// </summary>
        public List<TreeDto> TreeSectorsMovementsList { get; set; }

        /// <summary>
        /// Lista los platos y sus tipos de platos.
        /// </summary>
        public List<TreeDto> TreeCanteenPlatesList { get; set; }

        /// <summary>
        /// Lista de todos los colores
        /// </summary>
        public List<ColorDto> ColorsList { get; set; }
        /// <summary>
		/// Obtiene los Ids del departamento seleccionado y todos sus subordinados (hijos, nietos, etc.) de forma eficiente.
		/// </summary>
		/// <returns>Lista de Ids de departamentos.</returns>
		public List<Guid> GetDepartmentAndChildrenIds()
        {
            // Groups child ids under their IdFather, so one lookup per node replaces a scan of
            // DepartmentList and the walk costs one pass over the list. A department whose
            // IdFather matches no loaded department is simply never reached.
            var lookup = DepartmentList.ToLookup(x => x.IdFather, x => x.IdDepartment);

            // Holds the result in visit order, and the queue holds ids still waiting to be
            // expanded.
            var DepartmentIdList = new List<Guid>();
            var queue = new Queue<Guid>();
            // The selected department is always the first id returned, even when DepartmentList
            // does not contain it or it has no children. Department must not be null here.
            queue.Enqueue(Department.IdDepartment);

            // Breadth-first walk: ids come out level by level, for example root A with children B
            // and C, and B with child D, gives A, B, C, D. There is no visited set, so a cycle in
            // IdFather, or a department that is its own father, keeps the queue growing forever.
            // Duplicate ids in DepartmentList are returned more than once.
            while (queue.Count > 0)
            {
                // Each id is added once per time it is dequeued, so a department reached through
                // two fathers in the list would appear twice.
                var currentId = queue.Dequeue();
                // Adding on dequeue rather than on enqueue keeps the parent before all of its
                // descendants.
                DepartmentIdList.Add(currentId);

                // Contains is checked first so that departments without children are skipped
                // without enumerating an empty group.
                if (lookup.Contains(currentId))
                {
                    // Children keep their order of appearance in DepartmentList, which decides the
                    // order within each level of the result.
                    foreach (var childId in lookup[currentId])
                    {
                        // Enqueuing rather than recursing keeps deep department trees from growing
                        // the call stack.
                        queue.Enqueue(childId);
                    }
                }
            }
            // A new list is built on each call, so callers may change it without affecting this
            // DTO.
            return DepartmentIdList;
        }
    }
}
