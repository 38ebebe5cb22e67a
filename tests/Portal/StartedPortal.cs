using System;
using System.Diagnostics;
using System.IO;
using DataLayer;
using time.track.logic;
using time.track.logic.Dtos;
using Xunit;

namespace time.track.tests
{
    /// <summary>
    /// The portal started the README's way (001_time/start.sh, already built) on a new database made
    /// from the schema and its seed, shared by every test of the "Portal" collection and stopped with
    /// 001_time/stop.sh afterwards.
    /// </summary>
    public sealed class StartedPortal : IDisposable
    {
        public const string Url = "http://127.0.0.1:8080/";

        public StartedPortal()
        {
            Root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(Root, "timetrack.sln")))
                Root = Path.GetDirectoryName(Root.TrimEnd(Path.DirectorySeparatorChar));

            string databaseFile = Path.Combine(Root, "001_time", "App_Data", "timetrack.db");
            File.Delete(databaseFile);
            Assert.Equal(0, Run("001_time/start.sh", "--no-build"));

            // The portal's own database, for entering the rows a test needs and reading its effects.
            Database = new DataLayerDtos("Data Source=" + databaseFile, string.Empty);
        }

        public string Root { get; }

        public DataLayerDtos Database { get; }

        /// <summary>The logic on the portal's database, for the calls a page closed by the licence makes.</summary>
        public Logic PortalLogic()
        {
            LogicDatabase.UseTheTestConfiguration();
            string folder = Path.GetTempPath();
            return new Logic("tests", folder, Path.Combine(Root, "001_time", "App_Data", "timetrack.db"), false, folder, "", "1.0", false);
        }

        /// <summary>The same, with the administrator's settings and details loaded as at login.</summary>
        public Logic LoadedLogic()
        {
            Logic logic = PortalLogic();
            LogicDatabase.Load(logic, Path.GetTempPath());
            return logic;
        }

        /// <summary>An employee of the company the administrator's tree shows (it lists those with a city).</summary>
        public EmployeeDto AddEmployee(string name, Action<EmployeeDto> set = null)
        {
            var city = new CityDto { Name = "City of " + name };
            Database.AddCityDto(city);
            var employee = new EmployeeDto { Name = name, Number = new Random().Next(10000, 99999), IdDepartment = Oids.idDepartment, City = city.IdCity, Enable = true };
            set?.Invoke(employee);
            Database.AddEmployeeDto(employee);
            return employee;
        }

        public void Dispose()
        {
            Run("001_time/stop.sh", "");
        }

        private int Run(string script, string arguments)
        {
            using (Process process = Process.Start(new ProcessStartInfo("bash", script + " " + arguments) { WorkingDirectory = Root, UseShellExecute = false }))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }

    [CollectionDefinition("Portal")]
    public class PortalCollection : ICollectionFixture<StartedPortal>
    {
    }
}
