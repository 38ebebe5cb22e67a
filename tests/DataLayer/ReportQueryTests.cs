/*
 * Checks three report queries of DataLayerDtos, each on a fresh TestDatabase: an access zone's
 * capacity log, device movements counted per day and hour, and expenses with their approvals
 * joined into one text. Each test enters the rows the report reads and runs the report over a
 * window that contains them. It then checks the row order, the values worked out from the rows,
 * and the names joined in from other tables.
 */
using System;
using System.Linq;
using time.track.logic.Dtos;
using Xunit;

namespace time.track.tests
{
    /// <summary>
    /// Report queries of DataLayerDtos whose given T-SQL uses ISNULL, DATEPART and STUFF with
    /// FOR XML PATH, run on rows the test enters.
    /// </summary>
    public class ReportQueryTests
    {
        [Fact]
        public void CapacityLogNeverUpdatedReportsItsCreationTimeAsUpdated()
        {
            using (var db = new TestDatabase())
            {
                var zone = new AccessZoneDto { Name = "Gym" };
                db.Dtos.AddAccessZoneDto(zone);
                // This log has no UpdatedAt, and the report is expected to give its CreatedAt,
                // 10:00, in that place.
                db.Dtos.AddAccessZoneCapacityLogDto(new AccessZoneCapacityLogDto { IdAccessZones = zone.IdAccessZones, ActualCapacity = 12, CreatedAt = new DateTime(2026, 3, 2, 10, 0, 0), UpdatedAt = null });
                db.Dtos.AddAccessZoneCapacityLogDto(new AccessZoneCapacityLogDto { IdAccessZones = zone.IdAccessZones, ActualCapacity = 30, Status = 1, CreatedAt = new DateTime(2026, 3, 2, 11, 0, 0), UpdatedAt = new DateTime(2026, 3, 2, 11, 30, 0) });

                var report = db.Dtos.GetReportAccessZonesCapacityListDto(new[] { zone.IdAccessZones }.ToList(), new DateTime(2026, 3, 2), new DateTime(2026, 3, 3));

                // The 11:00 log comes before the 10:00 one, so the rows are listed newest first.
                Assert.Equal(new[] { 30, 12 }, report.Select(r => r.ActualCapacity));
                Assert.Equal(new DateTime(2026, 3, 2, 11, 30, 0), report[0].UpdatedAt);
                Assert.Equal(new DateTime(2026, 3, 2, 10, 0, 0), report[1].UpdatedAt);
                // The zone name is joined in from the access zone row, even on the row that was
                // never updated.
                Assert.Equal("Gym", report[1].Name);
            }
        }

        [Fact]
        public void DeviceMovementsAreCountedPerDayAndHour()
        {
            using (var db = new TestDatabase())
            {
                var door = new DeviceDto { Name = "Main door" };
                db.Dtos.AddDeviceDto(door);
                // Two movements fall in hour 8 and one in hour 17 of the first day, and one falls
                // in hour 9 of the next day.
                foreach (var at in new[] { new DateTime(2026, 3, 2, 8, 10, 0), new DateTime(2026, 3, 2, 8, 45, 0), new DateTime(2026, 3, 2, 17, 5, 0), new DateTime(2026, 3, 3, 9, 30, 0) })
                {
                    db.Dtos.AddMovementDto(new MovementDto { Device = door.IdDevices, Date = at, IsAccessMoviment = true });
                }

                var report = db.Dtos.GetReportAccessDeviceHourListDto(new[] { door.IdDevices }.ToList(), new DateTime(2026, 3, 1), new DateTime(2026, 3, 4), filterOption: 0);

                // There is one row per day with movements, in date order, with the time of day cut
                // from Day.
                Assert.Equal(new[] { new DateTime(2026, 3, 2), new DateTime(2026, 3, 3) }, report.Select(r => r.Day));
                // On the first day, 2 movements in hour 8 plus 1 in hour 17 give a day total of 3.
                Assert.Equal((2, 1, 3), (report[0].Hour08, report[0].Hour17, report[0].TotalDay));
                Assert.Equal((1, 1), (report[1].Hour09, report[1].TotalDay));
                Assert.Equal(door.IdDevices, report[0].IdDevice);
                Assert.Equal("Main door", report[0].DeviceName);
            }
        }

        [Fact]
        public void ExpenseListJoinsItsApprovalsOnePerLineOldestFirst()
        {
            using (var db = new TestDatabase())
            {
                var department = new DepartmentDto { Name = "Finance" };
                db.Dtos.AddDepartmentDto(department);
                var ana = new EmployeeDto { Name = "Ana", Number = 1, IdDepartment = department.IdDepartment };
                var bruno = new EmployeeDto { Name = "Bruno", Number = 2 };
                var carla = new EmployeeDto { Name = "Carla", Number = 3 };
                db.Dtos.AddEmployeeDto(ana);
                db.Dtos.AddEmployeeDto(bruno);
                db.Dtos.AddEmployeeDto(carla);
                var travel = new ExpenseTypeDto { Name = "Travel" };
                db.Dtos.AddExpenseTypeDto(travel);
                var expense = new ExpenseDto { IdEmployees = ana.IdEmployees, IdExpenseTypes = travel.Id, Description = "Train", RequestedValue = 42.5m, RequestDate = new DateTime(2026, 3, 1, 9, 0, 0) };
                db.Dtos.AddExpenseDto(expense);
                // The later approval is entered first, so the oldest-first order of the joined
                // text must come from ApprovalDate, not from the order of entry.
                db.Dtos.AddExpenseApprovalDto(new ExpenseApprovalDto { IdExpenses = expense.Id, IdEmployees = carla.IdEmployees, ApprovalStatus = 2, ApprovalDate = new DateTime(2026, 3, 3, 9, 30, 0) });
                db.Dtos.AddExpenseApprovalDto(new ExpenseApprovalDto { IdExpenses = expense.Id, IdEmployees = bruno.IdEmployees, ApprovalStatus = 1, ApprovalDate = new DateTime(2026, 3, 2, 10, 0, 0) });

                var list = db.Dtos.GetExpenseListDto(new[] { ana.IdEmployees }.ToList(), new DateTime(2026, 3, 1), new DateTime(2026, 3, 31), option: 0);

                var row = Assert.Single(list);
                // Status 1 is shown as "Aprovado" and status 2 as "Rejeitado"; each line gives the
                // approver's name and the date as year-month-day hour:minute:second, and the lines
                // are joined with a newline.
                Assert.Equal("Bruno (Aprovado em 2026-03-02 10:00:00)\nCarla (Rejeitado em 2026-03-03 09:30:00)", row.Approvals);
                // The department is the requester's; the approvers have none.
                Assert.Equal(("Ana", "Finance", "Travel", 42.5m), (row.EmployeeName, row.DepartmentName, row.ExpenseType, row.RequestedValue));
            }
        }
    }
}
