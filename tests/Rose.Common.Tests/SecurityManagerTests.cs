/*
 * xUnit tests of SecurityManager against the TestDatabase seed. They cover listing and lookup of
 * users, projects, customers, positions, organization roles and project memberships, and creating
 * records with the Make*Instance methods and SaveChanges. Each test gets a fresh instance with its
 * own database and manager, disposed afterwards. The "Database" collection keeps these tests from
 * running in parallel with others in that collection.
 */
using Rose.Common.BusinessLayer.SecurityManagement;
using System;
using System.Linq;
using Xunit;

namespace Rose.Common.Tests
{
    [Collection("Database"), Trait("Category", "Database")]
    public sealed class SecurityManagerTests : IDisposable
    {
        readonly TestDatabase db = new TestDatabase();
        readonly SecurityManager manager = new SecurityManager();

        [Fact]
        public void Users()
        {
            // Compared unsorted, so GetUsers' order matters; it includes the disabled reza, while
            // GetActiveUsers leaves him out.
            Assert.Equal(new[] { "ali", "sara", "reza", "mina", "hr" }, manager.GetUsers().Select(u => u.Entity.UserName));
            Assert.Equal(new[] { "ali", "hr", "mina", "sara" }, TestDatabase.Sorted(manager.GetActiveUsers().Select(u => u.Entity.UserName)));
            Assert.Equal(new[] { "sara" }, manager.GetNoTimesheetUsers().Select(u => u.Entity.UserName));
            Assert.Equal(db.Sara.UserID, manager.GetUserByPersonnelCode("P002").ID);
        }

        [Fact]
        public void Projects_and_customers()
        {
            // Compared unsorted; GetActiveProjects leaves out project 2.
            Assert.Equal(new[] { 3, 2, 1 }, manager.GetProjects().Select(p => p.ID));
            Assert.Equal(new[] { 3, 1 }, manager.GetActiveProjects().Select(p => p.ID));
            // GetProjectById takes either the int ID or the Guid ProjectID.
            Assert.Equal("Refinery", manager.GetProjectById(1).Entity.ProjectName);
            Assert.Equal("Old Plant", manager.GetProjectById(TestDatabase.OldPlant).Entity.ProjectName);
            Assert.Equal(new[] { "Oil Company" }, manager.GetCustomers().Select(c => c.Entity.Name));
            // The customer's t0001CustomerType navigation can be reached from the returned entity.
            Assert.Equal("Owner", manager.GetCustomerById(1).Entity.t0001CustomerType.CustomerType);
            var type = manager.GetCustomerTypes().Single();
            Assert.Equal(TestDatabase.OwnerType, type.GUID);
            Assert.Equal("Owner", type.Title);
            var primavera = manager.GetPrimaveraProjects().Single();
            // The Primavera entry's ID 101 is the same number other tests see as Refinery's P3 ID.
            Assert.Equal(101, primavera.ID);
            Assert.Equal("Refinery P6", primavera.Title);
        }

        [Fact]
        public void Positions_and_organisation()
        {
            // All positions come in ID order; the projectized subset is sorted first, because its
            // order is not asserted.
            Assert.Equal(new[] { 3, 4, 7, 8, 20, 22 }, manager.GetAllPositons().Select(p => p.ID));
            Assert.Equal(new[] { 4, 7, 8, 20 }, manager.GetProjectizedPositons().Select(p => p.ID).OrderBy(i => i));
            Assert.Equal("Lead Engineer", manager.GetProjectRoleById(7).Entity.Position);
            Assert.Equal(9, manager.GetOrganizationChart().Count);
            Assert.Equal("Mechanical", manager.GetOrganizationRoleById(41).Entity.UserTypeName);
            // The t100SecutityUserType2 navigation of role 41 reaches the Engineering row.
            Assert.Equal("Engineering", manager.GetOrganizationRoleById(41).Entity.t100SecutityUserType2.UserTypeName);
            Assert.Equal(new[] { "reza", "sara" }, TestDatabase.Sorted(manager.GetOrganizationPositions(42).Select(p => p.Entity.t100SecurityUsers.UserName)));
            Assert.Equal(7, manager.GetAllOrganizationPositions().Count);
            Assert.Equal(new[] { 71, 72 }, manager.GetUserOrganizationPositions(db.Mina.UserID).Select(p => p.Entity.UserTypeID).OrderBy(i => i));
            // Seven organization positions exist, and six of them count as active.
            Assert.Equal(6, manager.GetActiveOrganizationPositions().Count);
            Assert.Equal(new[] { "ali" }, manager.GetDisciplineHeadUser(41).Select(u => u.Entity.UserName));
            Assert.Equal(new[] { "hr" }, manager.GetHumanResourceUser().Select(u => u.Entity.UserName));
            // Sara's roles 42 and 40 have the parents 41 and 36; only Ali holds one of them.
            Assert.Equal(new[] { "ali" }, manager.GetParentOrganizationUser(db.Sara.UserID).Select(u => u.Entity.UserName));
        }

        [Fact]
        public void Project_positions()
        {
            // Six of the eight project memberships are on the Refinery, and the position filter
            // keeps three users.
            Assert.Equal(6, manager.GetProjectPositions(TestDatabase.Refinery).Count);
            Assert.Equal(new[] { "mina", "reza", "sara" }, TestDatabase.Sorted(manager.GetProjectPositions(TestDatabase.Refinery, 4).Select(p => p.Entity.t100SecurityUsers.UserName)));
            Assert.Equal(8, manager.GetAllProjectPositions().Count);
            // Ali's membership of the inactive Old Plant is left out.
            Assert.Equal(new[] { "Refinery", "Refinery Phase 2" }, TestDatabase.Sorted(manager.GetUserProjectRoles(db.Ali.UserID).Select(p => p.Entity.t0001Projects.ProjectName)));
        }

        [Fact]
        public void New_records_are_saved_and_read_back()
        {
            // Each Make*Instance adds its row to the manager's context, so one SaveChanges writes
            // all three rows and returns 3.
            var user = manager.MakeUserInstance();
            user.Entity.UserName = "neda";
            user.Entity.PersonelCode = "P006";
            user.Entity.Enable = true;
            var project = manager.MakeProjectInstance();
            var projectId = Guid.NewGuid();
            project.Entity.ProjectID = projectId;
            project.Entity.ID = 4;
            project.Entity.ProjectName = "Pipeline";
            project.Entity.IsActive = true;
            var customer = manager.MakeCustomerInstance();
            customer.Entity.CustomerID = Guid.NewGuid();
            customer.Entity.ID = 2;
            customer.Entity.Name = "Gas Company";
            customer.Entity.CustomerTypeID = TestDatabase.OwnerType;
            Assert.Equal(3, manager.SaveChanges());

            // These rows point at user.ID and projectId, so they are made after the first save has
            // stored the user and the project.
            var position = manager.MakeProjectPositionInstance();
            position.Entity.UserID = user.ID;
            position.Entity.ProjectID = projectId;
            position.Entity.PositionID = 4;
            var orgPosition = manager.MakeOrganizationPositionInstance();
            orgPosition.Entity.UserID = user.ID;
            orgPosition.Entity.UserTypeID = 40;
            orgPosition.Entity.PositionID = 4;
            Assert.Equal(2, manager.SaveChanges());

            // A second manager is used, so the reads do not come from the entities the first one
            // holds.
            var reader = new SecurityManager();
            Assert.Equal("neda", reader.GetUserByPersonnelCode("P006").Entity.UserName);
            Assert.Equal("Pipeline", reader.GetProjectById(projectId).Entity.ProjectName);
            Assert.Equal("Gas Company", reader.GetCustomerById(2).Entity.Name);
            Assert.Equal(user.ID, reader.GetProjectPositions(projectId).Single().Entity.UserID);
            // UserTypeID 40 leads through the navigation to the Civil row.
            Assert.Equal("Civil", reader.GetUserOrganizationPositions(user.ID).Single().Entity.t100SecutityUserType.UserTypeName);
        }

        [Fact]
        public void Lookups_by_an_unknown_key_give_null()
        {
            // Each lookup by a key that is not seeded gives null rather than throwing.
            Assert.Null(manager.GetUserByPersonnelCode("P999"));
            Assert.Null(manager.GetProjectById(99));
            Assert.Null(manager.GetProjectById(Guid.NewGuid()));
            Assert.Null(manager.GetCustomerById(99));
            Assert.Null(manager.GetProjectRoleById(99));
            Assert.Null(manager.GetOrganizationRoleById(999));
        }

        public void Dispose()
        {
            db.Dispose();
        }
    }
}
