using System;
using System.Configuration;
using DataLayer;
using time.track.logic.Dtos;
using time.track.logic.Reporting;

namespace time.track.logic
{
    /// <summary>
    /// Root of the logic for one client: the database access (Database, DbMethods), the settings
    /// (Parameters), the logged-in user's details and the business rules (Core, ReportsManager).
    /// </summary>
    public partial class Logic
    {
        public Logic(string clientId, string picturesPath, string databaseName, bool useCloud, string serverPath, string licence, string appVersion, bool checkDatabase)
        {
            ClientId = clientId;
            UseCloud = useCloud;

            // The connection string names the SQLite file; "{0}" in it stands for the database name.
            string connectionString = string.Format(ConfigurationManager.ConnectionStrings["timetrack"]?.ConnectionString ?? string.Empty, databaseName);

            Database = new DataLayerDtos(connectionString, string.Empty);
            DbMethods = new DbMethods(this, connectionString);
            Parameters = new Parameters(this);
            Core = new Core(this);
            ReportsManager = new ReportsManager(this);
        }

        public string ClientId { get; set; }

        public bool UseCloud { get; set; }

        public DataLayerDtos Database { get; }

        public DbMethods DbMethods { get; }

        public Parameters Parameters { get; }

        public Core Core { get; }

        public ReportsManager ReportsManager { get; }

        public EmployeeDetailsDto EmployeeDetails { get; set; }

        public AuxiliarTablesDto AuxiliarTables { get; set; }
    }
}
