/*
 * These tests run GenericRepository against a new TestDatabase, with DepartmentDto as the sample
 * entity and AuditLogDto as the reader of audit rows. Insert, Update and Delete each return true.
 * The tests check each call's audit row by its Action, RecordId and serialized old and new values.
 * Delete is checked through three reads: Get, GetAll and a raw query.
 */
using System;
using System.Linq;
using DataLayer.Repositories;
using time.track.logic;
using time.track.logic.Dtos;
using Xunit;

namespace time.track.tests
{
    /// <summary>
    /// GenericRepository writes a DTO's mapped properties to its [TableName] table, deletes by
    /// setting deletedAt, and records every insert, update and delete in AuditLog.
    /// </summary>
    public class GenericRepositoryTests
    {
        [Fact]
        public void InsertedRowIsReadBackAndAudited()
        {
            using (var db = new TestDatabase())
            {
                // App and IpAddress set on the repository are copied into each audit row it
                // writes.
                var repository = new GenericRepository(db.ConnectionString) { App = "Portal", IpAddress = "10.0.0.7" };
                // IdFather is a random Guid, so the round trip shows that a Guid column keeps its
                // value.
                var department = new DepartmentDto { Name = "Finance", Code = "FIN", IdFather = Guid.NewGuid() };

                Assert.True(repository.Insert(department));

                var read = repository.Get<DepartmentDto>(department.IdDepartment);
                Assert.Equal("Finance", read.Name);
                Assert.Equal("FIN", read.Code);
                Assert.Equal(department.IdFather, read.IdFather);
                Assert.Null(read.DeletedAt);

                // Assert.Single holds because this insert is the only write on the new database.
                var audit = Assert.Single(repository.GetAll<AuditLogDto>());
                Assert.Equal("Insert", audit.Action);
                Assert.Equal("Department", audit.TableName);
                Assert.Equal(department.IdDepartment, audit.RecordId);
                Assert.Equal("Portal", audit.App);
                Assert.Equal("10.0.0.7", audit.IpAddress);
                // NewValues holds the serialized values, with strings in quotes, so the department
                // name appears as "Finance".
                Assert.Contains("\"Finance\"", audit.NewValues);
            }
        }

        [Fact]
        public void UpdateChangesTheRowAndAuditsOldAndNewValues()
        {
            using (var db = new TestDatabase())
            {
                var repository = new GenericRepository(db.ConnectionString);
                var department = new DepartmentDto { Name = "Finance" };
                repository.Insert(department);

                department.Name = "Accounting";
                Assert.True(repository.Update(department));

                Assert.Equal("Accounting", repository.Get<DepartmentDto>(department.IdDepartment).Name);
                var audit = Assert.Single(repository.GetAll<AuditLogDto>(), a => a.Action == "Update");
                Assert.Equal(department.IdDepartment, audit.RecordId);
                // OldValues keeps the name before the change and NewValues the name after it.
                Assert.Contains("\"Finance\"", audit.OldValues);
                Assert.Contains("\"Accounting\"", audit.NewValues);
            }
        }

        [Fact]
        public void DeleteSetsDeletedAtHidesTheRowAndIsAudited()
        {
            using (var db = new TestDatabase())
            {
                var repository = new GenericRepository(db.ConnectionString);
                var kept = new DepartmentDto { Name = "Sales" };
                var deleted = new DepartmentDto { Name = "Finance" };
                repository.Insert(kept);
                repository.Insert(deleted);

                Assert.True(repository.Delete<DepartmentDto>(deleted.IdDepartment));

                Assert.Null(repository.Get<DepartmentDto>(deleted.IdDepartment));
                // GetAll skips rows with DeletedAt set. The department with Oids.idDepartment is
                // filtered out, which leaves only Sales.
                Assert.Equal(new[] { "Sales" }, repository.GetAll<DepartmentDto>().Where(d => d.IdDepartment != Oids.idDepartment).Select(d => d.Name));
                // A raw query applies no deletedAt filter, so the row is still found, now with
                // DeletedAt set.
                var row = Assert.Single(repository.QueryCustom<DepartmentDto>("SELECT * FROM Department WHERE idDepartment = @Id", new { Id = deleted.IdDepartment }));
                Assert.NotNull(row.DeletedAt);
                var audit = Assert.Single(repository.GetAll<AuditLogDto>(), a => a.Action == "Delete");
                Assert.Equal(deleted.IdDepartment, audit.RecordId);
                Assert.Contains("\"Finance\"", audit.OldValues);
            }
        }
    }
}
