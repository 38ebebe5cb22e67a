using System;
using System.IO;
using DataLayer;
using Xunit;

// Mono 6.8 now and then dies (SIGSEGV while decoding metadata) when several test classes call
// into the data layer on parallel threads, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace time.track.tests
{
    /// <summary>
    /// A database file of its own in a new temp folder. The SQL Server stand-in creates the file
    /// from Schema/timetrack.sql (copied beside the test assembly) when the first query opens it.
    /// </summary>
    internal sealed class TestDatabase : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "timetrack-tests-" + Guid.NewGuid().ToString("N"));

        public TestDatabase()
        {
            Directory.CreateDirectory(_folder);
            ConnectionString = "Data Source=" + Path.Combine(_folder, "x.db");
            Dtos = new DataLayerDtos(ConnectionString, null);
        }

        public string ConnectionString { get; }

        public DataLayerDtos Dtos { get; }

        public void Dispose()
        {
            try
            {
                Directory.Delete(_folder, true);
            }
            catch (IOException)
            {
                // A file still held open is left to the system's temp cleanup.
            }
        }
    }
}
