/*
 * Builds a throwaway database for the tests. The constructor makes a unique temp folder and points
 * |DataDirectory| at it. It runs the shipped schema script through a fresh context, then adds
 * positions, a user-type tree, users, their organisation roles, projects, project memberships and
 * a few lookup rows. The helper methods only add entities to that open context, and nothing
 * reaches the database until the single SaveChanges at the end. Dispose removes the folder.
 */
using Rose.Common.DataAccessLayer;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Rose.Common.Tests
{
    /// <summary>
    /// Names an xUnit collection; test classes that join it run one after another rather than in
    /// parallel, which matters because each fixture rewrites the process-wide DataDirectory value.
    /// </summary>
    [CollectionDefinition("Database")]
    public class DatabaseCollection
    {
    }

    /// <summary>
    /// A fresh database file from the shipped schema, at |DataDirectory|, holding a small
    /// organisation put in through the context.
    /// </summary>
    public sealed class TestDatabase : IDisposable
    {
        /// <summary>
        /// Unique per instance, so each fixture builds its database in its own folder even when
        /// several are created in one run.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "rose-db-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Static, so tests can name these projects and the customer type without holding the
        /// fixture; they are drawn once per process and shared by every fixture built in it.
        /// </summary>
        public static readonly Guid Refinery = Guid.NewGuid(), OldPlant = Guid.NewGuid(), Phase2 = Guid.NewGuid(), OwnerType = Guid.NewGuid();
        public t100SecurityUsers Ali, Sara, Reza, Mina, Hr;

        public TestDatabase()
        {
            Directory.CreateDirectory(Folder);
            // Must be set before the context is created, because the context's connection resolves
            // |DataDirectory| from this AppDomain value.
            AppDomain.CurrentDomain.SetData("DataDirectory", Folder);
            using (var ctx = new ROSEDBCommonEntities())
            {
                // The schema script has to run first, since every Add below targets tables that
                // exist only after it.
                ctx.Database.ExecuteSqlCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ROSEDBCommon.sql")));
                var now = new DateTime(2014, 3, 25);

                // Positions 4, 7, 8 and 20 are projectized; 3 and 22 are not.
                foreach (var p in new[] { Tuple.Create(3, "Discipline Head", false), Tuple.Create(4, "Engineer", true), Tuple.Create(7, "Lead Engineer", true),
                    Tuple.Create(8, "Project Engineer", true), Tuple.Create(20, "Project Manager", true), Tuple.Create(22, "Human Resources", false) })
                    ctx.t100SecurityPosition.Add(new t100SecurityPosition { PositionID = p.Item1, Position = p.Item2, IsProjectized = p.Item3, DateIn = now });

                // 36 and 99 are roots; 41 Mechanical has the subtree 42 Piping; 43 is disabled.
                foreach (var t in new[] { Tuple.Create(36, (int?)null, "Engineering"), Tuple.Create(40, (int?)36, "Civil"), Tuple.Create(41, (int?)36, "Mechanical"),
                    Tuple.Create(42, (int?)41, "Piping"), Tuple.Create(43, (int?)36, "Old"), Tuple.Create(99, (int?)null, "Design"),
                    Tuple.Create(71, (int?)99, "Process"), Tuple.Create(72, (int?)99, "Electrical"), Tuple.Create(50, (int?)null, "HR") })
                    ctx.t100SecutityUserType.Add(new t100SecutityUserType { UserTypeID = t.Item1, Parent = t.Item2, UserTypeName = t.Item3, Disable = t.Item1 == 43, DateIn = now });

                // Only the third user is disabled; the second and third are exempt from the
                // mandatory timesheet.
                Ali = User(ctx, "ali", "P001", true, false);
                Sara = User(ctx, "sara", "P002", true, true);
                Reza = User(ctx, "reza", "P003", false, true);
                Mina = User(ctx, "mina", "P004", true, false);
                Hr = User(ctx, "hr", "P005", true, false);

                // The second and fourth users each hold two organisation roles, under 42 and 40,
                // and under 72 and 71. The HR user sits alone under root 50 with position 22.
                OrgRole(ctx, Ali, 41, 3);
                OrgRole(ctx, Sara, 42, 4);
                OrgRole(ctx, Sara, 40, 4);
                OrgRole(ctx, Reza, 42, 4);
                OrgRole(ctx, Mina, 72, 4);
                OrgRole(ctx, Mina, 71, 4);
                OrgRole(ctx, Hr, 50, 22);

                // The first project is active with procurement and the second is inactive. The
                // third is active without procurement and is a child of the first through
                // ParentID.
                Project(ctx, Refinery, 1, "Refinery", 101, true, true, null);
                Project(ctx, OldPlant, 2, "Old Plant", 102, false, true, null);
                Project(ctx, Phase2, 3, "Refinery Phase 2", 103, true, false, Refinery);

                // The second user joins the first project twice, with positions 7 and 4, both
                // under user type 42. Two members of that project have no user type at all.
                Member(ctx, Ali, Refinery, 20, null);
                Member(ctx, Mina, Refinery, 8, null);
                Member(ctx, Sara, Refinery, 7, 42);
                Member(ctx, Sara, Refinery, 4, 42);
                Member(ctx, Reza, Refinery, 4, 42);
                Member(ctx, Mina, Refinery, 4, 40);
                Member(ctx, Ali, OldPlant, 4, 40);
                Member(ctx, Ali, Phase2, 7, 41);

                ctx.t0001CustomerType.Add(new t0001CustomerType { CustomerTypeID = OwnerType, ID = 1, CustomerType = "Owner", DateIn = now });
                ctx.t0002Customers.Add(new t0002Customers { CustomerID = Guid.NewGuid(), ID = 1, Name = "Oil Company", CustomerTypeID = OwnerType, DateIn = now });
                ctx.TSettings.Add(new TSetting { ID = 1 });
                ctx.VPrimaveraProjects.Add(new VPrimaveraProject { ID = 101, Name = "Refinery P6" });
                // Users are linked to roles and memberships by entity reference rather than by
                // key, so their foreign keys are filled in when this one save writes everything.
                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// Names in order, for results whose order the code does not fix.
        /// </summary>
        public static string[] Sorted(IEnumerable<string> names)
        {
            // Uses the default string comparer, so the order follows the current culture's rules.
            return names.OrderBy(n => n).ToArray();
        }

        static t100SecurityUsers User(ROSEDBCommonEntities ctx, string name, string code, bool enable, bool noTimesheet)
        {
            // Returns the entity that Add tracks, so the constructor can keep it and pass it to
            // the role and membership helpers before anything is saved.
            return ctx.t100SecurityUsers.Add(new t100SecurityUsers { UserName = name, PersonelCode = code, Enable = enable, NoMandateTimesheet = noTimesheet });
        }

        static void OrgRole(ROSEDBCommonEntities ctx, t100SecurityUsers user, int userType, int position)
        {
            // Stamps DateIn with the clock, unlike the fixed date the constructor gives positions
            // and user types.
            ctx.t100SecurityUserTypes.Add(new t100SecurityUserTypes { t100SecurityUsers = user, UserTypeID = userType, PositionID = position, DateIn = DateTime.Now });
        }

        static void Project(ROSEDBCommonEntities ctx, Guid id, int intId, string name, int p3Id, bool active, bool procurement, Guid? parent)
        {
            ctx.t0001Projects.Add(new t0001Projects { ProjectID = id, ID = intId, ProjectName = name, ProjectP3ID = p3Id, IsActive = active, IsProcurement = procurement, ParentID = parent, DateIn = DateTime.Now });
        }

        static void Member(ROSEDBCommonEntities ctx, t100SecurityUsers user, Guid project, int position, int? userType)
        {
            ctx.t100SecurityUsersOfProject.Add(new t100SecurityUsersOfProject { t100SecurityUsers = user, ProjectID = project, PositionID = position, UserTypeID = userType, DateIn = DateTime.Now });
        }

        public void Dispose()
        {
            // If the delete raises IOException, the folder is left in the temp path instead of
            // failing the test.
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
