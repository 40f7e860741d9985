/*
 * Reads settings, disciplines, projects, role assignments and users through one entity context and
 * turns the rows into business objects. Most queries filter in the database, call ToList, and then
 * group or map in memory with Make factories that receive the same Context. The project lists
 * group a user's project-assignment rows so that each Project carries all of that user's roles.
 * GetPositionUsers and GetOrganizationUsers use the caller's positions, or the user-type tree
 * walked by getChildRoles, to decide which users are returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rose.Common.BusinessLayer.User;
using Rose.Common.DataAccessLayer;
using Rose.Common.BusinessLayer.SecurityManagement;
using Rose.Common.BusinessLayer.Enums;

namespace Rose.Common.BusinessLayer
{
    public class CommonManager : BaseManager<ROSEDBCommonEntities>
    {

        /// <summary>
        /// Each manager creates its own new ROSEDBCommonEntities and hands it to the base class.
        /// </summary>
        public CommonManager() : base(new ROSEDBCommonEntities()) { }


        public Setting GetSetting()
        {
            // Every settings row is loaded, but only the first mapped one is returned; an empty
            // table gives null.
            return Context.TSettings.ToList().Select(a => Setting.Make(Context, a)).FirstOrDefault();
        }
        public List<Decipline> GetDeciplines()
        {
            // Filtering and ordering run in the query, while Decipline.Make runs after ToList on
            // the loaded rows.
            return Context.t100SecutityUserType.Where(t => t.Parent == 36 && t.Disable == false).OrderBy(x=>x.UserTypeName).ToList().Select(a => Decipline.Make(Context, a)).ToList();
        }
        public List<Project> GetProjects(int userId)
        {
            // Each assignment row repeats its project's fields, so Max just picks one value per
            // project group. For example, a user with a PSL row in discipline A and an Expert row
            // in discipline B on one project gets a single Project with two Roles. A missing
            // ProjectP3ID becomes ID 0.
            return Context.t100SecurityUsersOfProject.Where(p => p.t0001Projects.IsActive && p.t0001Projects.IsProcurement && p.UserID == userId).ToList().GroupBy(x => x.ProjectID).Select(y => new Project { ID = y.Max(x => x.t0001Projects.ProjectP3ID.HasValue ? x.t0001Projects.ProjectP3ID.Value : 0), ProjectID = y.Key, Title = y.Max(x => x.t0001Projects.ProjectName), IsFeasibility = y.Max(x => x.t0001Projects.IsFeasibility), IsTender = y.Max(x => x.t0001Projects.IsTender), Roles = y.Select(x => new Role { PositionID = x.PositionID, DisciplineID = x.UserTypeID, DisciplineName = x.t100SecutityUserType != null ? x.t100SecutityUserType.UserTypeName : null }).ToList() }).ToList();
        }

        public List<Project> GetAllProjects(int userId)
        {
            // Uses the same grouping as GetProjects, but skips the IsProcurement filter, the
            // feasibility and tender flags, and discipline names.
            return Context.t100SecurityUsersOfProject.Where(p => p.t0001Projects.IsActive && p.UserID == userId).ToList().GroupBy(x => x.ProjectID).Select(y => new Project { ID = y.Max(x => x.t0001Projects.ProjectP3ID.HasValue ? x.t0001Projects.ProjectP3ID.Value : 0), ProjectID = y.Key, Title = y.Max(x => x.t0001Projects.ProjectName), Roles = y.Select(x => new Role { PositionID = x.PositionID, DisciplineID = x.UserTypeID }).ToList() }).ToList();
        }


        public List<Project> GetAllActiveProjects()
        {
            // Projects without a ProjectP3ID get ID 0.
            return Context.t0001Projects.Where(p => p.IsActive).ToList().Select(y => new Project { ID = y.ProjectP3ID.HasValue ? y.ProjectP3ID.Value : 0, ProjectID = y.ProjectID, Title = y.ProjectName}).ToList();
        }
        public List<User.User> GetUsersByRoles(Guid projId, int positionId, int? disciplineId = null)
        {
            // A null disciplineId matches any discipline. No Distinct is applied, so a user with
            // several matching rows appears once per row.
            return Context.t100SecurityUsersOfProject.Where(p => p.ProjectID == projId && p.PositionID == positionId && (!disciplineId.HasValue || p.UserTypeID == disciplineId)).ToList().Select(a => User.User.Make(Context, a.t100SecurityUsers)).ToList();
        }
        public List<LookupEntity> GetProjectDeciplines(Guid projId)
        {
            // UserTypeID is nullable, and Key.Value requires every PSL row on the project to have
            // one.
            return Context.t100SecurityUsersOfProject.Where(t => t.ProjectID == projId && t.PositionID == (int)Position.PSL).ToList().GroupBy(x => x.UserTypeID).Select(y => new LookupEntity { ID = y.Key.Value, Title = y.Max(x => x.t100SecutityUserType.UserTypeName) }).ToList();
        }
        public SecurityManagement.Project GetProjectById(Guid projId)
        {
            return Context.t0001Projects.Where(t => t.ProjectID == projId).ToList().Select(a => SecurityManagement.Project.Make(Context, a)).FirstOrDefault();
        }

        public SecurityManagement.Project GetProjectByParentId(Guid projId)
        {
            // Several projects can share a parent, and with no ordering the first match is
            // whichever row comes back first; no match gives null.
            return Context.t0001Projects.Where(t => t.ParentID == projId).ToList().Select(a => SecurityManagement.Project.Make(Context, a)).FirstOrDefault();
        }

        public List<LookupEntity> GetUserOrganizationRoles(int userId)
        {
            return Context.t100SecurityUserTypes.Where(t => t.UserID == userId).ToList().Select(t => new LookupEntity { ID = t.UserTypeID, Title = t.t100SecutityUserType.UserTypeName }).ToList();
        }
        public List<LookupEntity> GetUserOrganizationRolePositions(int userId)
        {
            // Uses the same rows as GetUserOrganizationRoles but exposes PositionID as the ID, so
            // the two lists line up entry by entry.
            return Context.t100SecurityUserTypes.Where(t => t.UserID == userId).ToList().Select(t => new LookupEntity { ID = t.PositionID, Title = t.t100SecurityPosition.Position }).ToList();
        }
        public List<User.User> GetPositionUsers(Guid projId, List<Role> roles, int userId)
        {
            var users = new List<User.User>();
            // Enabled users on the project are loaded once, and each branch below filters this
            // list in memory.
            var usersByRole = Context.t100SecurityUsersOfProject.Where(p => p.ProjectID == projId && p.t100SecurityUsers.Enable == true).ToList();

            // Branches are checked in priority order. EngineeringManager or DataAnalyzer sees
            // managers, PSLs and experts; ProjectManager sees the same minus engineering managers;
            // PSL sees its own disciplines; Expert sees only itself. With no matching position the
            // list stays empty.
            if (roles.Select(x => x.PositionID).Contains((int)Position.EngineeringManager) || roles.Select(x => x.PositionID).Contains((int)Position.DataAnalyzer))
            {
                users = usersByRole.Where(p => p.PositionID == (int)Position.EngineeringManager || p.PositionID == (int)Position.ProjectManager || p.PositionID == (int)Position.PSL || p.PositionID == (int)Position.Expert).ToList().Select(a => User.User.Make(Context, a.t100SecurityUsers)).Distinct().ToList();
            }
            else if (roles.Select(x => x.PositionID).Contains((int)Position.ProjectManager))
            {
                users = usersByRole.Where(p => p.PositionID == (int)Position.ProjectManager || p.PositionID == (int)Position.PSL || p.PositionID == (int)Position.Expert).ToList().Select(a => User.User.Make(Context, a.t100SecurityUsers)).Distinct().ToList();
            }
            else if (roles.Select(x => x.PositionID).Contains((int)Position.PSL))
            {
                // For roles {PSL, discipline 5}, only PSL or Expert rows whose UserTypeID is 5 are
                // kept.
                users = usersByRole.Where(p => (p.PositionID == (int)Position.PSL || p.PositionID == (int)Position.Expert) && roles.Select(x => x.DisciplineID).Contains(p.UserTypeID)).ToList().Select(a => User.User.Make(Context, a.t100SecurityUsers)).Distinct().ToList();
            }
            else if (roles.Select(x => x.PositionID).Contains((int)Position.Expert))
            {
                users = usersByRole.Where(p => p.UserID == userId).ToList().Select(a => User.User.Make(Context, a.t100SecurityUsers)).Distinct().ToList();
            }
            return users;
        }
        public List<User.User> GetOrganizationUsers(int userId)
        {
            // A user type counts as a leaf when its related child collection is empty.
            var roles = Context.t100SecurityUserTypes.Where(x => x.UserID == userId).Select(x => new { x.UserTypeID, x.PositionID, isLeaf = x.t100SecutityUserType.t100SecutityUserType1.Count > 0 ? false : true }).ToList();
            var userTypes = Context.t100SecutityUserType.ToList();
            List<int> childRoles = new List<int>();
            List<User.User> roleUsers = new List<User.User>();

            //agglomerating all the child roles
            foreach (var item in roles)
            {
                // roleUsers is replaced on every pass, and any role that adds child roles later
                // overrides it with the hierarchy query below. A HumanResources role therefore
                // returns every enabled user only if no other role adds child roles.
                if (item.PositionID == (int)Position.HumanResources)
                    roleUsers = Context.t100SecurityUserTypes.Where(x => x.t100SecurityUsers.Enable == true).ToList().Select(a => User.User.Make(Context, a.t100SecurityUsers)).Distinct().ToList();
                else if(item.PositionID != (int)Position.DesciplineHead && item.isLeaf)
                    roleUsers = Context.t100SecurityUserTypes.Where(x => x.UserID == userId && x.t100SecurityUsers.Enable == true).ToList().Select(a => User.User.Make(Context, a.t100SecurityUsers)).Distinct().ToList();
                else
                {
                    // DisciplineHead positions and non-leaf types gather every descendant type ID
                    // plus their own.
                    var childs = getChildRoles(userTypes, item.UserTypeID, new List<t100SecutityUserType>()).Select(x => x.UserTypeID).ToList();
                    childRoles.AddRange(childs);
                    childRoles.Add(item.UserTypeID);
                }
            }

            //fetching all child roles and parent roles
            if (childRoles.Count > 0)
                roleUsers = Context.t100SecurityUserTypes.Where(x => childRoles.Contains(x.UserTypeID) && x.t100SecurityUsers.Enable == true).ToList().Select(a => User.User.Make(Context, a.t100SecurityUsers)).Distinct().ToList();

            return roleUsers;
        }
        /// <summary>
        /// Walks the tree depth first, appending each level of children to the shared types list
        /// and returning that same list.
        /// </summary>
        List<t100SecutityUserType> getChildRoles(List<t100SecutityUserType> userTypes, int role, List<t100SecutityUserType> types)
        {
            var childRoles = userTypes.Where(x => x.Parent == role).ToList();

            if (childRoles.Count == 0)
                return types;

            types.AddRange(childRoles);
            foreach (var item in childRoles)
                getChildRoles(userTypes, item.UserTypeID, types);
            return types;
        }

        public List<User.User> GetEngineeringOrgUsers()
        {
            // Returns enabled users whose type has Parent 36 or 99, excluding type 71; Distinct
            // compares the User objects built by Make.
            return Context.t100SecurityUserTypes.Where(x => x.t100SecurityUsers.Enable == true && (x.t100SecutityUserType.Parent == 36 || x.t100SecutityUserType.Parent == 99) && x.UserTypeID != 71).ToList().Select(a => User.User.Make(Context, a.t100SecurityUsers)).Distinct().ToList();
        }
    }

}
