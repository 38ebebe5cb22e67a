namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Dapper;
    using time.track.logic;
    using time.track.logic.Dtos;
    using DataLayer.Repositories;

    /// <summary>
    /// Fornece métodos de acesso a dados para os DTOs e consultas populares no sistema de gestão de tempo
    /// </summary>
    public partial class DataLayerDtos
    {
        /// <summary>
        /// Gera a instância da camada de acesso a dados utilizando a connectionString fornecida.
        /// </summary>
        public DataLayerDtos(string sqlConnectionString, string cloudConnectionString)
        {
            // This must run before the repository is built on the next line, because that line
            // reads ConnectionString and would otherwise get null.
            this.ConnectionString = sqlConnectionString;
            // Only the SQL connection string reaches the repository. The cloud connection string
            // is stored but not used by any query in this class.
            this.GenericRepository = new GenericRepository(ConnectionString);
            this.CloudConnectionString = cloudConnectionString;
        }

        /// <summary>
        /// Acesso direto ao repositório de métodos genéricos de acesso a dados
        /// </summary>
        public GenericRepository GenericRepository { get; set; }

        /// <summary>
        /// Connection string do banco de dados
        /// </summary>
        public string ConnectionString { get; }

        /// <summary>
        /// Connection string da cloud (blob storage)
        /// </summary>
        public string CloudConnectionString { get; set; }

        #region DTOs gets

        /// <summary>
        /// Obtém os detalhes do colaborador, incluindo seu departamento, por ID de colaborador.
        /// </summary>
        /// <param name="idEmployees">ID do colaborador</param>
        /// <returns>Retorna o EmployeeDetailsDto correspondente ao ID fornecido.</returns>
        public EmployeeDetailsDto GetEmployeeDetailsDto(Guid idEmployees)
        {
            // The empty Split1 column marks where the row is split: the columns before it go to
            // EmployeeDto and the columns after it go to DepartmentDto. The inner join drops an
            // employee whose department row is missing, so that employee yields null here just as
            // a soft-deleted one does.
            const string sql = @"
                SET DATEFORMAT ymd;
                SELECT e.*, '' AS Split1, d.*
                FROM Employees e
                INNER JOIN Department d ON e.idDepartment = d.idDepartment
                WHERE e.deletedAt IS NULL AND e.idEmployees = '{0}' ";

            // The type array order must match the column order around Split1, and the mapper below
            // casts by that same order. FirstOrDefault returns null when no row matches.
            return this.GenericRepository
                .QueryMultipleObjects(
                    string.Format(sql, idEmployees),
                    new[] { typeof(EmployeeDto), typeof(DepartmentDto) },
                    //mapping of Dtos to their classes
                    objects =>
                    {
                        var employee = (EmployeeDto)objects[0];
                        var department = (DepartmentDto)objects[1];

                        //retorno do employeeDetails
                        return new EmployeeDetailsDto
                        {
                            Employee = employee,
                            Department = department
                        };
                    },
                    null,
                    "Split1"
                ).FirstOrDefault();
        }

        /// <summary>
        /// Obtém uma lista de EmployeeAggregateDto para uma lista de IDs de colaboradores.
        /// </summary>
        /// <param name="idEmployeesList">Lista de IDs dos colaboradores</param>
        /// <returns>Retorna uma lista de EmployeeAggregateDto para os colaboradores especificados.</returns>
        public List<EmployeeAggregateDto> GetEmployeeAggregateDto(List<Guid> idEmployeesList)
        {
            // A null or empty list returns an empty result without touching the database, so the
            // IN list is never built from zero ids.
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<EmployeeAggregateDto>();
            }

            // Only employees whose typeOfApproval is 0, 3 or 4 are kept, and Oids.idEmployee is
            // always excluded. Unlike the department variant below, this query does not check
            // enable.
            const string sql = @"
                SET DATEFORMAT ymd;
                SELECT e.*, '' AS Split1, d.*
                FROM Employees e
                INNER JOIN Department d ON e.idDepartment = d.idDepartment
                WHERE e.deletedAt IS NULL AND e.idEmployees in ({0}) AND (e.typeOfApproval = 0 OR e.typeOfApproval = 3 OR e.typeOfApproval = 4) AND e.idEmployees <> '{1}' ";

            return this.GenericRepository
                .QueryMultipleObjects(
                    string.Format(sql, SharedUtils.ListGuidToStringSql(idEmployeesList), Oids.idEmployee),
                    new[] { typeof(EmployeeDto), typeof(DepartmentDto) },
                    //mapping of Dao to DTO
                    objects =>
                    {
                        var employee = (EmployeeDto)objects[0];
                        var department = (DepartmentDto)objects[1];

                        //retorno do employeeAggregateDto
                        return new EmployeeAggregateDto
                        {
                            Employee = employee,
                            Department = department
                        };
                    },
                    null,
                    "Split1"
                ).ToList();
        }

        /// <summary>
        /// Obtém uma lista de EmployeeAggregateDto para uma lista de IDs de departamentos.
        /// </summary>
        /// <param name="idDepartmentList">Lista de IDs de departamentos</param>
        /// <returns>Retorna uma lista de EmployeeAggregateDto para os departamentos especificados.</returns>
        public List<EmployeeAggregateDto> GetEmployeeAggregateDtoByDepartments(List<Guid> idDepartmentList)
        {
            // A null or empty list returns an empty result without running the query.
            if (idDepartmentList == null || !idDepartmentList.Any())
            {
                return new List<EmployeeAggregateDto>();
            }

            // This is the same filter as GetEmployeeAggregateDto, but it selects by department
            // instead of by employee and also requires enable = 1.
            const string sql = @"
                SET DATEFORMAT ymd;
                SELECT e.*, '' AS Split1, d.*
                FROM Employees e
                INNER JOIN Department d ON e.idDepartment = d.idDepartment
                WHERE e.deletedAt IS NULL AND e.idDepartment in ({0}) 
                    AND (e.typeOfApproval = 0 OR e.typeOfApproval = 3 OR e.typeOfApproval = 4) AND e.idEmployees <> '{1}' AND e.enable = 1 ";

            return this.GenericRepository
                .QueryMultipleObjects(
                    string.Format(sql, SharedUtils.ListGuidToStringSql(idDepartmentList), Oids.idEmployee),
                    new[] { typeof(EmployeeDto), typeof(DepartmentDto) },
                    //mapping of Dao to DTO
                    objects =>
                    {
                        var employee = (EmployeeDto)objects[0];
                        var department = (DepartmentDto)objects[1];

                        //retorno do employeeAggregateDto
                        return new EmployeeAggregateDto
                        {
                            Employee = employee,
                            Department = department
                        };
                    },
                    null,
                    "Split1"
                ).ToList();
        }

        /// <summary>
        /// Obtém um UserDto com base no ID do usuário, login e senha, ID do colaborador ou ID do visitante.
        /// </summary>
        /// <param name="idUsers">ID do usuário</param>
        /// <param name="login">Login do usuário</param>
        /// <param name="password">Senha do usuário</param>
        /// <param name="idEmployee">ID do colaborador</param>
        /// <param name="idVisitor">ID do visitante</param>
        /// <returns>Retorna o UserDto correspondente aos critérios fornecidos.</returns>
        public UserDto GetUserDto(Guid? idUsers = null, string login = "", string password = "", Guid? idEmployee = null, Guid? idVisitor = null)
        {

            // The criteria are tried in a fixed order, and only the first one supplied is used:
            // idUsers, then login with password, then login alone, then idEmployee, then
            // idVisitor. When nothing is supplied, the method returns null.
            if (idUsers.HasValue)
            {
                return this.GenericRepository.Get<UserDto>(idUsers.Value);
            }

            // An empty string counts as "not supplied", because that is the default value. When
            // both login and password are given, only username is compared, never usernameAD.
            if (!string.IsNullOrEmpty(login) && !string.IsNullOrEmpty(password))
            {
                const string sql =
                    @"SELECT * FROM Users WHERE deletedAt IS NULL AND password = @Password AND username = @Login";
                // The stored password column is compared with the MD5 hash of the input, so stored
                // values must use that same hash.
                return this.GenericRepository
                    .QueryCustom<UserDto>(sql, new
                    {
                        Password = SharedUtils.GetMd5Hash(password),
                        Login = login
                    }).FirstOrDefault();
            }

            // Here login matches either username or usernameAD. If several users match, the first
            // row returned is taken.
            if (!string.IsNullOrEmpty(login))
            {
                const string sql =
                    @"SELECT * FROM Users WHERE deletedAt IS NULL AND (username = @Login OR usernameAD = @Login)";
                return this.GenericRepository
                    .QueryCustom<UserDto>(sql, new { Login = login }).FirstOrDefault();
            }

            if (idEmployee.HasValue)
            {
                const string sql =
                    @"SELECT * FROM Users WHERE deletedAt IS NULL AND (idEmployees = @IdEmployee)";
                return this.GenericRepository
                    .QueryCustom<UserDto>(sql, new { IdEmployee = idEmployee }).FirstOrDefault();
            }

            if (idVisitor.HasValue)
            {
                const string sql =
                    @"SELECT * FROM Users WHERE deletedAt IS NULL AND (idVisitors = @IdVisitors)";
                return this.GenericRepository
                    .QueryCustom<UserDto>(sql, new { IdVisitors = idVisitor }).FirstOrDefault();
            }

            return null;
        }

        /// <summary>
        /// Obtém uma lista de MovementDto para uma lista de IDs de colaboradores, intervalo de datas e tipos de movimentos.
        /// </summary>
        /// <param name="idEmployeesList">Lista de IDs dos colaboradores</param>
        /// <param name="startDate">Data de início</param>
        /// <param name="endDate">Data de término</param>
        /// <param name="onlyTimeMovements">Indica se deve incluir apenas movimentos de tempo</param>
        /// <param name="onlyAccessMovements">Indica se deve incluir apenas movimentos de acesso</param>
        /// <returns>Retorna uma lista de MovementDto correspondente aos critérios fornecidos.</returns>
        public List<MovementDto> GetMovementListDto(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate, bool onlyTimeMovements = true, bool onlyAccessMovements = false)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<MovementDto>();
            }

            // Time movements whose flag is NULL are treated as time movements.
            string extraSqlWhere = onlyTimeMovements ? @"AND (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL)   " : string.Empty;

            // This branch replaces the time filter rather than adding to it. With both flags true,
            // only the access filter applies, and with both false no type filter applies.
            if (onlyAccessMovements)
            {
                extraSqlWhere = @"AND (m.isAccessMoviment = 'True' OR m.isAccessMoviment IS NULL) ";
            }

            // BETWEEN includes both ends, and the yyyy-MM-dd HH:mm:ss literals match SET
            // DATEFORMAT ymd. Rows with ignored = 0 are kept only if approved is NULL or true and
            // approvedBySuperior = 1. Results are sorted by date so callers receive each day's
            // movements in chronological order.
            var sql = @"
                SET DATEFORMAT ymd;
                SELECT m.*
                FROM Moviments AS m
                WHERE m.deletedAt IS NULL
                    " + extraSqlWhere + @"
                    AND m.idEmployee IN (" + SharedUtils.ListGuidToStringSql(idEmployeesList) + @")
                    AND m.ignored = 0
                    AND m.date BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + @"' AND '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + @"'
                    AND (m.approved IS NULL OR m.approved = 'True')
                    AND m.approvedBySuperior = 1
                ORDER BY m.date ASC";

            return this.GenericRepository.QueryCustom<MovementDto>(sql).ToList();
        }

        /// <summary>
        /// Obtém uma lista de MovementDto para uma lista de códigos de trabalho, intervalo de datas.
        /// </summary>
        /// <param name="workCodes">Lista de códigos de trabalho</param>
        /// <param name="startDate">Data de início</param>
        /// <param name="endDate">Data de término</param>
        /// <returns>Retorna uma lista de MovementDto correspondente aos critérios fornecidos.</returns>
        public List<MovementDto> GetMovementListByWorkCodes(List<string> workCodes, DateTime startDate, DateTime endDate)
        {
            // A null or empty list returns early, so the IN @WorkCodes list is never sent with no
            // values.
            if (workCodes == null || !workCodes.Any())
            {
                return new List<MovementDto>();
            }

            // There is no employee or movement-type filter here. Rows are sorted by employee and
            // then by date, so each employee's movements come back grouped.
            var sql = @"
                SET DATEFORMAT ymd;
                SELECT m.*
                FROM Moviments AS m
                WHERE m.deletedAt IS NULL
                    AND m.ignored = 0
                    AND m.date BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + @"' AND '"
                               + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + @"'
                    AND (m.approved IS NULL OR m.approved = 'True')
                    AND m.approvedBySuperior = 1
                    AND m.workcode IN @WorkCodes
                ORDER BY m.idEmployee, m.date ASC;";

            // Dapper expands the WorkCodes list into one parameter per item for IN @WorkCodes.
            return this.GenericRepository.QueryCustom<MovementDto>(sql, new { WorkCodes = workCodes }).ToList();
        }

        /// <summary>
        /// Obtém uma lista de MovementDto para uma lista de IDs de colaboradores, intervalo de datas que não foram aprovados.
        /// </summary>
        /// <param name="idEmployeesList">Lista de IDs dos colaboradores</param>
        /// <param name="startDate">Data de início</param>
        /// <param name="endDate">Data de término</param>
        /// <returns>Retorna uma lista de MovementDto correspondente aos critérios fornecidos.</returns>
        public List<MovementDto> GetMovementListDtoNotApproved(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            // A null or empty list returns an empty result without running the query.
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<MovementDto>();
            }

            // A movement counts as pending when either approval is explicitly 0. A row with
            // approved NULL and approvedBySuperior = 1 is therefore excluded, even though
            // GetMovementListDto would include it.
            var sql = @"
                SET DATEFORMAT ymd;
                SELECT m.*
                FROM Moviments AS m
                WHERE m.deletedAt IS NULL
                    AND (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL)                     
                    AND m.idEmployee IN (" + SharedUtils.ListGuidToStringSql(idEmployeesList) + @")
                    AND m.ignored = 0
                    AND m.date BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + @"' AND '"
                               + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + @"'
                    AND (m.approved = 0 OR m.approvedBySuperior = 0)
                ORDER BY m.date ASC";

            return this.GenericRepository.QueryCustom<MovementDto>(sql).ToList();
        }

        /// <summary>
        /// Obtém um RoleDto com base no ID de usuário.
        /// </summary>
        /// <param name="idUsers">ID do usuário</param>
        /// <returns>Retorna o RoleDto correspondente ao ID de usuário fornecido.</returns>
        public RoleDto GetRoleByUserDto(Guid idUsers)
        {
            var sql = @"
                SET DATEFORMAT ymd;
                SELECT r.*
                FROM Roles AS r
                INNER JOIN UsersRoles AS ur ON ur.idRoles = r.idRoles
                WHERE r.deletedAt IS NULL
                  AND ur.deletedAt IS NULL
                  AND ur.idUsers = @IdUsers";

            // If the user has several active roles, only the first row returned is used, and no
            // ordering is applied.
            var roleDto = this.GenericRepository.QueryCustom<RoleDto>(sql, new { IdUsers = idUsers }).FirstOrDefault();

            //atualiza a propriedade "IsAdmin" a partir do idRole
            if (roleDto != null)
            {
                // IsAdmin is not read from the database. It is true only when the role id equals
                // Oids.idRolesAdmin, and it is left unchanged when no role is found.
                roleDto.IsAdmin = roleDto.IdRoles == Oids.idRolesAdmin;

            }

            return roleDto;
        }

        /// <summary>
        /// Obtém um UserRoleDto com base no ID de usuário.
        /// </summary>
        /// <param name="idUsers">ID do usuário</param>
        /// <returns>Retorna o UserRoleDto correspondente ao ID de usuário fornecido.</returns>
        public UserRoleDto GetUserRoleByUserDto(Guid idUsers)
        {
            // Only the first active UsersRoles row for the user is returned, or null if none
            // exists.
            var sql = @"
                SET DATEFORMAT ymd;
                SELECT ur.*
                FROM UsersRoles ur
                WHERE ur.deletedAt IS NULL
                  AND ur.idUsers = @IdUsers";

            var userRoleDto = this.GenericRepository.QueryCustom<UserRoleDto>(sql, new { IdUsers = idUsers }).FirstOrDefault();
           

            return userRoleDto;
        }

        /// <summary>
        /// Obtém um EmployeePictureDto com base no ID do colaborador.
        /// </summary>
        /// <param name="idEmployees">ID do colaborador</param>
        /// <returns>Retorna o EmployeePictureDto correspondente ao ID do colaborador fornecido.</returns>
        public EmployeePictureDto GetEmployeePictureDtoByEmployee(Guid idEmployees)
        {

            // This returns null when the employee has no active picture row. If several match, the
            // first one returned is used.
            var sql = $@"
                SET DATEFORMAT ymd;
                SELECT ep.*
                FROM EmployeesPicture AS ep
                WHERE ep.deletedAt IS NULL
                  AND ep.idEmployee = '{idEmployees}'";

            return this.GenericRepository.QueryCustom<EmployeePictureDto>(sql).FirstOrDefault();
        }

        /// <summary>
        /// Obtém um VisitorPictureDto com base no ID do visitante.
        /// </summary>
        /// <param name="idVisitors">ID do visitante</param>
        /// <returns>Retorna o VisitorPictureDto correspondente ao ID do visitante fornecido.</returns>
        public VisitorPictureDto GetVisitorPictureDtoByVisitor(Guid idVisitors)
        {

            // This returns null when the visitor has no active picture row. If several match, the
            // first one returned is used.
            var sql = $@"
                SET DATEFORMAT ymd;
                SELECT ep.*
                FROM VisitorsPicture AS ep
                WHERE ep.deletedAt IS NULL
                  AND ep.idVisitors = '{idVisitors}'";

            return this.GenericRepository.QueryCustom<VisitorPictureDto>(sql).FirstOrDefault();
        }

        /// <summary>
        /// Obtém uma lista de FunctionDto para um determinado ID de função.
        /// </summary>
        /// <param name="idRoles">ID da função</param>
        /// <returns>Retorna uma lista de FunctionDto correspondente ao ID de função fornecido.</returns>
        public List<FunctionDto> GetFunctionListDto(Guid idRoles)
        {
            string sql;
            object parameters = null;

            // The admin role gets every active function except the excluded names, and does not go
            // through FunctionsRoles. Only 'APP access%' has a wildcard, so it matches by prefix,
            // while the other NOT LIKE patterns compare the whole name.
            if (idRoles == Oids.idRolesAdmin)
            {
                sql = @"
                    SET DATEFORMAT ymd;
                    SELECT *
                    FROM Functions
                    WHERE deletedAt IS NULL
                      AND name NOT LIKE 'APP access%'
                      AND name NOT LIKE 'Funcionário'
                      AND name NOT LIKE 'Gestor'
                      AND name NOT LIKE 'Total'
                    ORDER BY Name";
            }
            else
            {
                // Every other role gets only functions linked to it where both the link and the
                // function are active.
                sql = @"
                    SET DATEFORMAT ymd;
                    SELECT f.*
                    FROM FunctionsRoles AS fr
                    INNER JOIN Functions AS f ON fr.idFunctions = f.idFunctions
                    WHERE fr.deletedAt IS NULL
                      AND f.deletedAt IS NULL
                      AND fr.idRoles = @IdRoles";

                // Only this branch sets parameters. The admin query has no placeholders, so null
                // is passed for it.
                parameters = new { IdRoles = idRoles };
            }

            return this.GenericRepository.QueryCustom<FunctionDto>(sql, parameters).ToList();
        }

        /// <summary>
        /// Obtém uma lista de EmployeeDto para uma lista de IDs de colaboradores.
        /// </summary>
        /// <param name="idEmployeesList">Lista de IDs dos colaboradores</param>
        /// <returns>Retorna uma lista de EmployeeDto correspondente aos IDs de colaboradores fornecidos.</returns>
        public List<EmployeeDto> GetEmployeeListDto(List<Guid> idEmployeesList)
        {
            // A null or empty list returns an empty result without running the query.
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<EmployeeDto>();
            }

            // Unlike the aggregate queries, there is no typeOfApproval, enable or excluded-id
            // filter here. Results are sorted by employee number.
            var sql = @"
                SET DATEFORMAT ymd;
                SELECT e.*
                FROM Employees e
                WHERE e.deletedAt IS NULL
                  AND e.idEmployees IN (" + SharedUtils.ListGuidToStringSql(idEmployeesList) + @")
                ORDER BY e.number";

            return this.GenericRepository.QueryCustom<EmployeeDto>(sql).ToList();
        }

        /// <summary>
        /// Obtém uma lista de EmployeeDto para um determinado ID de grupo.
        /// </summary>
        /// <param name="idGroup">ID do grupo</param>
        /// <returns>Retorna uma lista de EmployeeDto correspondente ao ID de grupo fornecido.</returns>
        public List<EmployeeDto> GetEmployeeDtoByGroup(Guid idGroup)
        {
            // Both the employee and the group membership must be active.
            var sql = $@"
                SET DATEFORMAT ymd;
                SELECT e.*
                FROM Employees e
                JOIN GroupsEmployees ge ON ge.idEmployees = e.idEmployees
                WHERE e.deletedAt IS NULL AND ge.deletedAt IS NULL
                  AND ge.idGroups = '{idGroup}'
                ORDER BY e.number ";

            return this.GenericRepository.QueryCustom<EmployeeDto>(sql).ToList();
        }

        /// <summary>
        /// Obtém uma lista de EmployeeDto para aprovação, com base em uma lista opcional de IDs de colaboradores.
        /// </summary>
        /// <param name="idEmployeesList">Lista opcional de IDs dos colaboradores</param>
        /// <returns>Retorna uma lista de EmployeeDto correspondente aos IDs de colaboradores fornecidos.</returns>
        public List<EmployeeDto> GetEmployeeToApproveListDto(List<Guid> idEmployeesList = null)
        {
            // A null or empty list drops the id filter entirely, so every active employee with
            // typeOfApproval other than 0 is returned.
            var extraQuery = idEmployeesList != null && idEmployeesList.Any()
                ? "AND e.idEmployees IN (" + SharedUtils.ListGuidToStringSql(idEmployeesList) + ")"
                : string.Empty;


            var sql = @"
                SET DATEFORMAT ymd;
                SELECT e.*
                FROM Employees e
                WHERE e.deletedAt IS NULL AND typeOfApproval <> 0 
                  " + extraQuery + @"
                ORDER BY e.number";

            return this.GenericRepository.QueryCustom<EmployeeDto>(sql).ToList();
        }

        /// <summary>
        /// Obtém uma lista de AbsenceDto para uma lista de IDs de colaboradores e intervalo de datas.
        /// </summary>
        /// <param name="idEmployeesList">Lista de IDs dos colaboradores</param>
        /// <param name="startDate">Data de início</param>
        /// <param name="endDate">Data de término</param>
        /// <returns>Retorna uma lista de AbsenceDto correspondente aos critérios fornecidos.</returns>
        public List<AbsenceDto> GetAbsenceListDto(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            // A null or empty list returns an empty result without running the query.
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<AbsenceDto>();
            }

            // An absence is matched when its startDate or its endDate falls inside the range, with
            // both ends inclusive. Results are grouped by employee and ordered by start date.
            var sql = @"
                SET DATEFORMAT ymd;
                SELECT a.*
                FROM Absences a
                WHERE a.deletedAt IS NULL
                  AND a.idEmployees IN (" + SharedUtils.ListGuidToStringSql(idEmployeesList) + @")
                  AND (
                      a.startDate BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + @"' AND '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + @"'
                      OR a.endDate BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + @"' AND '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + @"'
                  )
                ORDER BY a.idEmployees, a.startDate";

            return this.GenericRepository.QueryCustom<AbsenceDto>(sql).ToList();
        }

        /// <summary>
        /// Obtém uma lista de VacationDto para uma lista de IDs de colaboradores e intervalo de datas.
        /// </summary>
        /// <param name="idEmployeesList">Lista de IDs dos colaboradores</param>
        /// <param name="startDate">Data de início</param>
        /// <param name="endDate">Data de término</param>
        /// <param name="all">Incluir todas as férias, mesmo as não aprovadas</param>
        /// <returns>Retorna uma lista de VacationDto correspondente aos critérios fornecidos.</returns>
        public List<VacationDto> GetVacationListDto(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate, bool all = false)
        {
            // A null or empty list returns an empty result without running the query.
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<VacationDto>();
            }

            // When all is false, a vacation must be approved both directly and by the superior.
            // When all is true, approval is not checked at all.
            var extraSqlWhere = all ? string.Empty : "AND v.approved = 1 AND v.approvedBySuperior = 1";

            // The three conditions cover a vacation that starts in the range, one that ends in it,
            // and one that spans it. For example, with a range of days 10 to 20, a vacation from
            // day 5 to day 25 is matched only by the third condition, while one from day 5 to day
            // 9 is not matched.
            var sql = @"
                SET DATEFORMAT ymd;
                SELECT v.*
                FROM Vacations v
                WHERE v.deletedAt IS NULL
                  AND v.idEmployees IN (" + SharedUtils.ListGuidToStringSql(idEmployeesList) + @")
                  AND (
                      v.startDate BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + @"' AND '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + @"'
                      OR v.endDate BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + @"' AND '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + @"'
                      OR (v.startDate <= '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + @"' AND v.endDate >= '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + @"')
                  )
                  " + extraSqlWhere + @"
                ORDER BY v.idEmployees, v.startDate";
            return this.GenericRepository.QueryCustom<VacationDto>(sql).ToList();
        }

        /// <summary>
        /// Obtém uma lista de VacationDto não aprovadas para uma lista de IDs de colaboradores e intervalo de datas.
        /// </summary>
        /// <param name="idEmployeesList">Lista de IDs dos colaboradores</param>
        /// <param name="startDate">Data de início</param>
        /// <param name="endDate">Data de término</param>
        /// <returns>Retorna uma lista de VacationDto correspondente aos critérios fornecidos.</returns>
        public List<VacationDto> GetVacationListDtoNotApproved(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            // A null or empty list returns an empty result without running the query.
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<VacationDto>();
            }

            // This query also matches on dateOfProccess falling inside the range. A vacation
            // counts as pending when either approval is explicitly 0.
            var sql = @"
                SET DATEFORMAT ymd;
                SELECT v.*
                FROM Vacations v
                WHERE v.deletedAt IS NULL
                  AND v.idEmployees IN (" + SharedUtils.ListGuidToStringSql(idEmployeesList) + @")
                  AND (
                      v.startDate BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + @"' AND '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + @"'
                      OR v.endDate BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + @"' AND '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + @"'
                      OR v.dateOfProccess BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + @"' AND '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + @"'
                      OR (v.startDate <= '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + @"' AND v.endDate >= '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + @"')
                  )
                  AND (v.approved = 0 OR v.approvedBySuperior = 0)
                ORDER BY v.idEmployees, v.startDate";

            return this.GenericRepository.QueryCustom<VacationDto>(sql).ToList();
        }

        #endregion DTOs gets
    }
}
