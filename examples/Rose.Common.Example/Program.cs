/*
 * On a first run, when ROSEDBCommon.db is absent beside the executable, CreateDatabase runs
 * ROSEDBCommon.sql. It then seeds a position and a user type through the context, and uses
 * SecurityManager to add a user, a project and a membership that ties them together. Main then
 * reads back through SecurityManager and CommonManager: all users, the user found by
 * PersonnelCode, and that user's projects with their roles and the people CommonManager returns
 * for each. Last it prints today's Persian date and the titles of TimesheetStatus.
 */
using Rose.Common.BusinessLayer;
using Rose.Common.BusinessLayer.Coding;
using Rose.Common.BusinessLayer.Enums;
using Rose.Common.BusinessLayer.SecurityManagement;
using Rose.Common.DataAccessLayer;
using Rose.Common.Utils;
using System;
using System.IO;
using System.Linq;

namespace Rose.Common.Example
{
    /// <summary>
    /// Calls the library the way an application does: it creates ROSEDBCommon.db beside itself on its
    /// first run, then prints users, a user's projects and people, today's Persian date and enum titles.
    /// </summary>
    class Program
    {
        /// <summary>
        /// CreateDatabase seeds the user with this code and Main finds the user again by it, so the
        /// two uses must stay equal.
        /// </summary>
        const string PersonnelCode = "1001";

        static void Main()
        {
            var baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // Only the file's presence is checked, so an existing file skips all seeding.
            if (!File.Exists(Path.Combine(baseDirectory, "ROSEDBCommon.db")))
                CreateDatabase(baseDirectory);

            var security = new SecurityManager();
            Console.WriteLine("Users:");
            security.GetUsers().ForEach(u => Console.WriteLine("  {0} {1} ({2})", u.Entity.FirstName, u.Entity.LastName, u.Entity.PersonelCode));

            var user = security.GetUserByPersonnelCode(PersonnelCode);
            var common = new CommonManager();
            Console.WriteLine("Projects of {0}:", user.Entity.UserName);
            foreach (var project in common.GetProjects(user.ID))
            {
                // Each role prints as its position, plus " in " and the discipline when
                // DisciplineName is set; position 20 with no discipline prints "position 20".
                Console.WriteLine("  {0} (P3 {1}), roles: {2}", project.Title, project.ID,
                    string.Join(", ", project.Roles.Select(r => "position " + r.PositionID + (r.DisciplineName == null ? "" : " in " + r.DisciplineName))));
                Console.WriteLine("    people: {0}", string.Join(", ", common.GetPositionUsers(project.ProjectID, project.Roles, user.ID).Select(u => u.Entity.UserName)));
            }

            Console.WriteLine("Today: {0}", DateUtil.ToPersianDateTextMonth(DateTime.Today));
            Console.WriteLine("Timesheet states:");
            StaticEnumFactory.GetInstance().GetList(typeof(TimesheetStatus)).ForEach(s => Console.WriteLine("  {0} {1}", s.Key, s.Value));
        }

        static void CreateDatabase(string baseDirectory)
        {
            using (var context = new ROSEDBCommonEntities())
            {
                context.Database.ExecuteSqlCommand(File.ReadAllText(Path.Combine(baseDirectory, "ROSEDBCommon.sql")));
                // Position 20 and user type 36 are the keys the membership below refers to, so
                // they are stored by this first SaveChanges.
                context.t100SecurityPosition.Add(new t100SecurityPosition { PositionID = 20, Position = "Project Manager", IsProjectized = true, DateIn = DateTime.Now });
                context.t100SecutityUserType.Add(new t100SecutityUserType { UserTypeID = 36, UserTypeName = "Engineering", DateIn = DateTime.Now });
                context.SaveChanges();
            }

            var security = new SecurityManager();
            var user = security.MakeUserInstance();
            user.Entity.UserName = "ahmadi";
            user.Entity.FirstName = "Reza";
            user.Entity.LastName = "Ahmadi";
            user.Entity.PersonelCode = PersonnelCode;
            user.Entity.Enable = true;
            var project = security.MakeProjectInstance();
            project.Entity.ProjectID = Guid.NewGuid();
            project.Entity.ID = 1;
            project.Entity.ProjectName = "Refinery";
            project.Entity.ProjectP3ID = 101;
            project.Entity.IsActive = true;
            project.Entity.IsProcurement = true;
            project.Entity.DateIn = DateTime.Now;
            security.SaveChanges();

            // The membership is made after the first SaveChanges, once the user and project rows
            // it points to through user.ID and ProjectID are stored.
            var membership = security.MakeProjectPositionInstance();
            membership.Entity.UserID = user.ID;
            membership.Entity.ProjectID = project.Entity.ProjectID;
            membership.Entity.PositionID = 20;
            membership.Entity.UserTypeID = 36;
            membership.Entity.DateIn = DateTime.Now;
            security.SaveChanges();
        }
    }
}
