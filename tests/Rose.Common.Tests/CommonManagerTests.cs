/*
 * xUnit tests of CommonManager's queries against the rows TestDatabase seeds; those users,
 * projects, positions and organization roles set every expected value. xUnit builds a new instance
 * for each test, so each test gets its own TestDatabase and CommonManager, and Dispose releases
 * the database afterwards. The "Database" collection keeps these tests from running in parallel
 * with other classes in that collection.
 */
using Rose.Common.BusinessLayer;
using Rose.Common.DataAccessLayer;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Rose.Common.Tests
{
    [Collection("Database"), Trait("Category", "Database")]
    public sealed class CommonManagerTests : IDisposable
    {
        /// <summary>
        /// Fields initialize in textual order, so the database is set up before the manager is
        /// created.
        /// </summary>
        readonly TestDatabase db = new TestDatabase();
        readonly CommonManager manager = new CommonManager();

        static string[] Names(IEnumerable<BusinessLayer.User.User> users)
        {
            // Sorting makes the comparison independent of the order the query returns.
            return TestDatabase.Sorted(users.Select(u => u.Entity.UserName));
        }

        [Fact]
        public void Settings_and_disciplines()
        {
            Assert.Equal(1, manager.GetSetting().ID);
            // 43 is disabled; 42 and 72 have other parents than 36.
            Assert.Equal(new[] { "Civil", "Mechanical" }, manager.GetDeciplines().Select(d => d.Entity.UserTypeName));
            // Only position-7 rows count: Mina's position-4 row in Civil does not.
            var discipline = manager.GetProjectDeciplines(TestDatabase.Refinery).Single();
            Assert.Equal(42, discipline.ID);
            Assert.Equal("Piping", discipline.Title);
        }

        [Fact]
        public void A_users_projects()
        {
            // Single also checks that Sara is listed on exactly one project.
            var project = manager.GetProjects(db.Sara.UserID).Single();
            Assert.Equal(101, project.ID);
            Assert.Equal(TestDatabase.Refinery, project.ProjectID);
            Assert.Equal("Refinery", project.Title);
            // Compared unsorted: the position-7 role must come before the position-4 one, and both
            // are in discipline 42.
            Assert.Equal(new[] { "7/42/Piping", "4/42/Piping" }, project.Roles.Select(r => r.PositionID + "/" + r.DisciplineID + "/" + r.DisciplineName));
            // Phase 2 is not procurement and Old Plant is inactive.
            Assert.Equal(new[] { 101 }, manager.GetProjects(db.Ali.UserID).Select(p => p.ID));
            // Without the procurement filter, Phase 2 (103) appears; the inactive Old Plant is
            // still left out, both per user and in GetAllActiveProjects.
            Assert.Equal(new[] { 101, 103 }, manager.GetAllProjects(db.Ali.UserID).Select(p => p.ID).OrderBy(i => i));
            Assert.Equal(new[] { 101, 103 }, manager.GetAllActiveProjects().Select(p => p.ID).OrderBy(i => i));
            Assert.Equal("Refinery", manager.GetProjectById(TestDatabase.Refinery).Entity.ProjectName);
            Assert.Equal("Refinery Phase 2", manager.GetProjectByParentId(TestDatabase.Refinery).Entity.ProjectName);
            Assert.Null(manager.GetProjectById(Guid.NewGuid()));
            // No project has Old Plant as its parent, so the parent lookup gives null, as an
            // unknown Guid does.
            Assert.Null(manager.GetProjectByParentId(TestDatabase.OldPlant));
        }

        [Fact]
        public void A_project_without_a_P3_id_is_listed_with_ID_0()
        {
            using (var ctx = new ROSEDBCommonEntities())
            {
                // Saved through a separate context with no ProjectP3ID, so the manager reads it
                // from the database; its listed ID comes out as 0.
                var pipeline = ctx.t0001Projects.Add(new t0001Projects { ProjectID = Guid.NewGuid(), ID = 4, ProjectName = "Pipeline", IsActive = true, IsProcurement = true, DateIn = DateTime.Now });
                // After this, Hr's lists hold only this project.
                ctx.t100SecurityUsersOfProject.Add(new t100SecurityUsersOfProject { UserID = db.Hr.UserID, t0001Projects = pipeline, PositionID = 4, DateIn = DateTime.Now });
                ctx.SaveChanges();
            }
            Assert.Equal(new[] { 0 }, manager.GetProjects(db.Hr.UserID).Select(p => p.ID));
            Assert.Equal(new[] { 0 }, manager.GetAllProjects(db.Hr.UserID).Select(p => p.ID));
            // GetAllActiveProjects is not tied to a user, so the new project joins 101 and 103.
            Assert.Equal(new[] { 0, 101, 103 }, manager.GetAllActiveProjects().Select(p => p.ID).OrderBy(i => i));
        }

        [Fact]
        public void People_by_role()
        {
            Assert.Equal(new[] { "mina", "reza", "sara" }, Names(manager.GetUsersByRoles(TestDatabase.Refinery, 4)));
            // A discipline ID narrows position 4 to the users in discipline 40.
            Assert.Equal(new[] { "mina" }, Names(manager.GetUsersByRoles(TestDatabase.Refinery, 4, 40)));
            Assert.Equal(new[] { "42/Piping", "40/Civil" }, manager.GetUserOrganizationRoles(db.Sara.UserID).Select(r => r.ID + "/" + r.Title));
            // There is one entry per organization role, so Sara's two roles both show position 4.
            Assert.Equal(new[] { "4/Engineer", "4/Engineer" }, manager.GetUserOrganizationRolePositions(db.Sara.UserID).Select(r => r.ID + "/" + r.Title));
        }

        [Fact]
        public void GetPositionUsers_widens_with_the_callers_position()
        {
            // Builds the one-role list that GetPositionUsers takes.
            Func<int, int?, List<Role>> role = (position, discipline) => new List<Role> { new Role { PositionID = position, DisciplineID = discipline } };
            // Sara holds two rows on the project and Mina two; each appears once. Reza is disabled.
            Assert.Equal(new[] { "ali", "mina", "sara" }, Names(manager.GetPositionUsers(TestDatabase.Refinery, role(20, null), db.Ali.UserID)));
            Assert.Equal(new[] { "mina", "sara" }, Names(manager.GetPositionUsers(TestDatabase.Refinery, role(8, null), db.Mina.UserID)));
            Assert.Equal(new[] { "sara" }, Names(manager.GetPositionUsers(TestDatabase.Refinery, role(7, 42), db.Sara.UserID)));
            Assert.Equal(new[] { "mina" }, Names(manager.GetPositionUsers(TestDatabase.Refinery, role(4, 40), db.Mina.UserID)));
            // Position 22 with Hr as caller gives an empty list, not null.
            Assert.Empty(manager.GetPositionUsers(TestDatabase.Refinery, role(22, null), db.Hr.UserID));
        }

        [Fact]
        public void Organisation_hierarchy()
        {
            // HR (position 22) sees every enabled user with a role, each once.
            Assert.Equal(new[] { "ali", "hr", "mina", "sara" }, Names(manager.GetOrganizationUsers(db.Hr.UserID)));
            // Mina's roles 72 and 71 are leaves: she sees herself, once.
            Assert.Equal(new[] { "mina" }, Names(manager.GetOrganizationUsers(db.Mina.UserID)));
            // Ali heads 41, whose subtree holds 42 (Sara; Reza is disabled).
            Assert.Equal(new[] { "ali", "sara" }, Names(manager.GetOrganizationUsers(db.Ali.UserID)));
            // Under 36 or 99, but not 71: Ali (41), Sara (40), Mina (72).
            Assert.Equal(new[] { "ali", "mina", "sara" }, Names(manager.GetEngineeringOrgUsers()));
        }

        /// <summary>
        /// xUnit calls this after each test, and it ends that test's TestDatabase.
        /// </summary>
        public void Dispose()
        {
            db.Dispose();
        }
    }
}
