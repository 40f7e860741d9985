using Rose.Common.BusinessLayer.Enums;
using Rose.Common.DataAccessLayer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rose.Common.BusinessLayer.SecurityManagement
{

    /// <summary>
    /// Contains Operations of Security Management.
    /// </summary>
    public class SecurityManager : BaseManager<ROSEDBCommonEntities>
    {        
        /// <summary>
        /// Each manager owns a fresh context. Instances made or loaded here are bound to it and
        /// only persist through this manager's SaveChanges.
        /// </summary>
        public SecurityManager()
            : base(new ROSEDBCommonEntities())
        {
        }
        /// <summary>
        ///  . Provides a session specific factory method for creating SecurityUsers. Note : You need to call AddTo<EntityName> methods or use <ManagerName>.SaveChanges for persisting it former creates  
        /// </summary>        
        /// <returns></returns>        
        public SecurityUser MakeUserInstance()
        {
            // The instance is bound to this manager's context but is not saved until it is added
            // and saved.
            return SecurityUser.Make(this.Context);
        }

        /// <summary>
        ///  . Provides a session specific factory method for creating Projects. Note : You need to call AddTo<EntityName> methods or use <ManagerName>.SaveChanges for persisting it former creates  
        /// </summary>        
        /// <returns></returns>        
        public Project MakeProjectInstance()
        {
            return Project.Make(this.Context);
        }
        /// <summary>
        ///  . Provides a session specific factory method for creating ProjectPositions. Note : You need to call AddTo<EntityName> methods or use <ManagerName>.SaveChanges for persisting it former creates  
        /// </summary>        
        /// <returns></returns>        
        public ProjectPosition MakeProjectPositionInstance()
        {
            return ProjectPosition.Make(this.Context);
        }

        /// <summary>
        ///  . Provides a session specific factory method for creating OrganizationPositions. Note : You need to call AddTo<EntityName> methods or use <ManagerName>.SaveChanges for persisting it former creates  
        /// </summary>        
        /// <returns></returns>        
        public OrganizationPosition MakeOrganizationPositionInstance()
        {
            return OrganizationPosition.Make(this.Context);
        }
        /// <summary>
        ///  . Provides a session specific factory method for creating Customers. Note : You need to call AddTo<EntityName> methods or use <ManagerName>.SaveChanges for persisting it former creates  
        /// </summary>        
        /// <returns></returns>        
        public Customer MakeCustomerInstance()
        {
            return Customer.Make(this.Context);
        }

        /// <summary>
        /// Returns all SecurityUsers
        /// </summary>        
        /// <returns></returns>
        public List<SecurityUser> GetUsers()
        {
            List<SecurityUser> managedUsers = new List<SecurityUser>();
            Context.t100SecurityUsers.ToList().ForEach(a => managedUsers.Add(SecurityUser.Make(Context, a)));
            return managedUsers;
        }

        /// <summary>
        /// Returns all Projects
        /// </summary>        
        /// <returns></returns>
        public List<Project> GetProjects()
        {
            List<Project> managedProjects = new List<Project>();
            // Everything is loaded first and then sorted in memory, newest ID first. The database
            // applies no order.
            Context.t0001Projects.ToList().OrderByDescending(x => x.ID).ToList().ForEach(a => managedProjects.Add(Project.Make(Context, a)));
            return managedProjects;
        }
        /// <summary>
        /// Returns  Active Projects
        /// </summary>        
        /// <returns></returns>
        public List<Project> GetActiveProjects()
        {
            List<Project> managedProjects = new List<Project>();
            // The IsActive filter runs in the database, while the sort by descending ID runs in
            // memory after loading.
            Context.t0001Projects.Where(p => p.IsActive == true).ToList().OrderByDescending(x => x.ID).ToList().ForEach(a => managedProjects.Add(Project.Make(Context, a)));
            return managedProjects;
        }

        /// <summary>
        /// Returns Project by Id
        /// </summary>        
        /// <returns></returns>
        public Project GetProjectById(int id)
        {
            // The ID is the int key; the overload below matches on the ProjectID Guid instead.
            // Both return null when nothing matches.
            var result = Context.t0001Projects.Where(p => p.ID == id).ToList();
            List<Project> managedProjects = new List<Project>();
            result.ForEach(a => managedProjects.Add(Project.Make(Context, a)));
            return managedProjects.FirstOrDefault();
        }

        /// <summary>
        /// Looks up a project by its ProjectID Guid, the same key that the project-position queries
        /// filter on. It returns null when nothing matches.
        /// </summary>
        public Project GetProjectById(Guid id)
        {
            var result = Context.t0001Projects.Where(p => p.ProjectID == id).ToList();
            List<Project> managedProjects = new List<Project>();
            result.ForEach(a => managedProjects.Add(Project.Make(Context, a)));
            return managedProjects.FirstOrDefault();
        }
        /// <summary>
        /// Returns Customer by Id
        /// </summary>        
        /// <returns></returns>
        public Customer GetCustomerById(int id)
        {
            var result = Context.t0002Customers.Where(p => p.ID == id).ToList();
            List<Customer> managedCustomers = new List<Customer>();
            result.ForEach(a => managedCustomers.Add(Customer.Make(Context, a)));
            return managedCustomers.FirstOrDefault();
        }

        /// <summary>
        /// Returns all Primavera Projects
        /// </summary>        
        /// <returns></returns>
        public List<LookupEntity> GetPrimaveraProjects()
        {
            List<LookupEntity> managedProjects = new List<LookupEntity>();
            // Primavera projects become lookups with Name used as the Title.
            Context.VPrimaveraProjects.ToList().ForEach(a => managedProjects.Add(new LookupEntity { ID = a.ID, Title = a.Name }));
            return managedProjects;
        }
        /// <summary>
        /// Returns all ProjectPositions
        /// </summary>        
        /// <returns></returns>
        public List<ProjectPosition> GetProjectPositions(System.Guid projectId,int positionId)
        {
            List<ProjectPosition> managedProjectPositions = new List<ProjectPosition>();
            // Both the project and the position must match. The result is empty when either is
            // absent.
            Context.t100SecurityUsersOfProject.Where(p => p.ProjectID == projectId && p.PositionID == positionId).ToList().ForEach(a => managedProjectPositions.Add(ProjectPosition.Make(Context, a)));
            return managedProjectPositions;
        }
        /// <summary>
        /// Returns all ProjectPositions
        /// </summary>        
        /// <returns></returns>
        public List<ProjectPosition> GetAllProjectPositions()
        {
            List<ProjectPosition> managedProjectPositions = new List<ProjectPosition>();
            Context.t100SecurityUsersOfProject.ToList().ForEach(a => managedProjectPositions.Add(ProjectPosition.Make(Context, a)));
            return managedProjectPositions;
        }

        /// <summary>
        /// Returns all Active SecurityUsers
        /// </summary>        
        /// <returns></returns>
        public List<SecurityUser> GetActiveUsers()
        {
            List<SecurityUser> managedUsers = new List<SecurityUser>();
            Context.t100SecurityUsers.Where(u=>u.Enable).ToList().ForEach(a => managedUsers.Add(SecurityUser.Make(Context, a)));
            return managedUsers;
        }
        /// <summary>
        /// Returns all projectized SecurityPosition
        /// </summary>        
        /// <returns></returns>
        public List<SecurityPosition> GetProjectizedPositons()
        {
            List<SecurityPosition> securityPositions = new List<SecurityPosition>();
            Context.t100SecurityPosition.Where(u => u.IsProjectized==true).ToList().ForEach(a => securityPositions.Add(SecurityPosition.Make(Context, a)));
            return securityPositions;
        }

        /// <summary>
        /// Returns all SecurityPosition
        /// </summary>        
        /// <returns></returns>
        public List<SecurityPosition> GetAllPositons()
        {
            List<SecurityPosition> securityPositions = new List<SecurityPosition>();
            // Sorted in memory by PositionID, the key that GetProjectRoleById matches on.
            Context.t100SecurityPosition.ToList().OrderBy(x => x.PositionID).ToList().ForEach(a => securityPositions.Add(SecurityPosition.Make(Context, a)));
            return securityPositions;
        }


        /// <summary>
        /// Returns all OrganizationPositions of an organization role
        /// </summary>        
        /// <returns></returns>
        public List<OrganizationPosition> GetOrganizationPositions(int orgRoleId)
        {
            List<OrganizationPosition> managedOrganizationPositions = new List<OrganizationPosition>();
            // One entry per user-to-organisation-role assignment in the given role.
            Context.t100SecurityUserTypes.Where(u => u.UserTypeID == orgRoleId).ToList().ForEach(a => managedOrganizationPositions.Add(OrganizationPosition.Make(Context, a)));
            return managedOrganizationPositions;
        }

        /// <summary>
        /// Returns all OrganizationPositions
        /// </summary>        
        /// <returns></returns>
        public List<OrganizationPosition> GetAllOrganizationPositions()
        {
            List<OrganizationPosition> managedOrganizationPositions = new List<OrganizationPosition>();
            Context.t100SecurityUserTypes.ToList().ForEach(a => managedOrganizationPositions.Add(OrganizationPosition.Make(Context, a)));
            return managedOrganizationPositions;
        }

        /// <summary>
        /// Returns all discipline head users of an organization role
        /// </summary>        
        /// <returns></returns>
        public List<User.User> GetDisciplineHeadUser(int orgRoleId)
        {
            List<User.User> disciplineUser = new List<User.User>();
            // Position 3 is the filter that defines a discipline head within the given
            // organisation role. Each match is wrapped from its linked user row, so a user listed
            // twice under the role appears twice.
            Context.t100SecurityUserTypes.Where(u => u.UserTypeID == orgRoleId && u.PositionID == (int)Position.DesciplineHead).ToList().ForEach(a => disciplineUser.Add(User.User.Make(Context, a.t100SecurityUsers)));
            return disciplineUser;
        }

        /// <summary>
        /// Returns all HR User
        /// </summary>        
        /// <returns></returns>
        public List<User.User> GetHumanResourceUser()
        {
            List<User.User> humanResourceUsers = new List<User.User>();
            // Position 22 is the filter that defines HR staff, across all organisation roles.
            // There is no check on Enable here, so disabled users are included, and duplicates are
            // possible as above.
            Context.t100SecurityUserTypes.Where(u => u.PositionID == (int)Position.HumanResources).ToList().ForEach(a => humanResourceUsers.Add(User.User.Make(Context, a.t100SecurityUsers)));
            return humanResourceUsers;
        }

        /// <summary>
        /// Returns all OrganizationChart
        /// </summary>        
        /// <returns></returns>
        public List<OrganizationChart> GetOrganizationChart()
        {
            List<OrganizationChart> organizationChart = new List<OrganizationChart>();
            // Builds one chart entry per organisation role row. Parent links between roles are not
            // followed here.
            Context.t100SecutityUserType.ToList().ForEach(a => organizationChart.Add(OrganizationChart.Make(Context, a)));
            return organizationChart;
        }

        /// <summary>
        /// Returns all Customers
        /// </summary>        
        /// <returns></returns>
        public List<Customer> GetCustomers()
        {
            List<Customer> managedCustomers = new List<Customer>();
            Context.t0002Customers.ToList().OrderByDescending(x => x.ID).ToList().ForEach(a => managedCustomers.Add(Customer.Make(Context, a)));
            return managedCustomers;
        }

        /// <summary>
        /// Returns all Customer Types
        /// </summary>        
        /// <returns></returns>
        public List<LookupEntity> GetCustomerTypes()
        {
            List<LookupEntity> customerTypes = new List<LookupEntity>();
            // Fills only GUID and Title, so ID is left at its default.
            Context.t0001CustomerType.ToList().OrderByDescending(x => x.ID).ToList().ForEach(a => customerTypes.Add(new LookupEntity { GUID = a.CustomerTypeID, Title = a.CustomerType }));
            return customerTypes;
        }
        /// <summary>
        /// Returns Organization Role By Id
        /// </summary>        
        /// <returns></returns>
        public OrganizationChart GetOrganizationRoleById(int id)
        {
            // Matches on UserTypeID, the same value that organisation positions use to point at
            // their role. It returns null when nothing matches.
            var result = Context.t100SecutityUserType.Where(p => p.UserTypeID == id).ToList();
            List<OrganizationChart> organization = new List<OrganizationChart>();
            result.ForEach(a => organization.Add(OrganizationChart.Make(Context, a)));
            return organization.FirstOrDefault();
        }

        public SecurityPosition GetProjectRoleById(int id)
        {
            // Matches on PositionID, the key that ID aliases (the model maps PositionID only). It
            // returns null when nothing matches.
            var result = Context.t100SecurityPosition.Where(p => p.PositionID == id).ToList();
            List<SecurityPosition> securityPosition = new List<SecurityPosition>();
            result.ForEach(a => securityPosition.Add(SecurityPosition.Make(Context, a)));
            return securityPosition.FirstOrDefault();
        }

       
        /// <summary>
        /// Returns all OrganizationPositions of Users
        /// </summary>        
        /// <returns></returns>
        public List<OrganizationPosition> GetUserOrganizationPositions(int userId)
        {
            List<OrganizationPosition> managedOrganizationPositions = new List<OrganizationPosition>();
            Context.t100SecurityUserTypes.Where(u => u.UserID == userId).ToList().ForEach(a => managedOrganizationPositions.Add(OrganizationPosition.Make(Context, a)));
            return managedOrganizationPositions;
        }

        public List<User.User> GetParentOrganizationUser(int userId)
        {
            // Collects the Parent of each role the user holds. Parent is nullable, so a top-level
            // role adds null to the list. Distinct keeps each parent role once even when the user
            // holds several roles under it. The list is materialised first so the next query can
            // use it as a Contains filter.
            List<int?> userParentRoles = Context.t100SecurityUserTypes.Where(u => u.UserID == userId).Select(u => u.t100SecutityUserType.Parent).Distinct().ToList();
            List<User.User> parentRoleUsers = new List<User.User>();
            // Returns every holder of any parent role, once per role row. A person who holds two
            // parent roles therefore appears twice. A user with no roles gives an empty list and
            // so an empty result.
            Context.t100SecurityUserTypes.Where(u => userParentRoles.Contains(u.UserTypeID)).ToList().ForEach(a => parentRoleUsers.Add(User.User.Make(Context, a.t100SecurityUsers)));
            return parentRoleUsers;
        }


        /// <summary>
        /// Returns all ProjectPositions of User
        /// </summary>        
        /// <returns></returns>
        public List<ProjectPosition> GetUserProjectRoles(int userId)
        {
            List<ProjectPosition> managedProjectPositions = new List<ProjectPosition>();
            // Only positions on active projects are returned. The IsActive test runs in the query
            // through the project link, so positions on inactive projects are never loaded.
            Context.t100SecurityUsersOfProject.Where(p => p.UserID == userId && p.t0001Projects.IsActive == true).ToList().ForEach(a => managedProjectPositions.Add(ProjectPosition.Make(Context, a)));
            return managedProjectPositions;
        }

        /// <summary>
        /// Returns all  ProjectPositions of a project
        /// </summary>        
        /// <returns></returns>
        public List<ProjectPosition> GetProjectPositions(System.Guid projectId)
        {
            List<ProjectPosition> managedProjectPositions = new List<ProjectPosition>();
            Context.t100SecurityUsersOfProject.Where(p => p.ProjectID == projectId).ToList().ForEach(a => managedProjectPositions.Add(ProjectPosition.Make(Context, a)));
            return managedProjectPositions;
        }

        /// <summary>
        /// Returns all OrganizationPositions of Active Users
        /// </summary>        
        /// <returns></returns>
        public List<OrganizationPosition> GetActiveOrganizationPositions()
        {
            List<OrganizationPosition> managedOrganizationPositions = new List<OrganizationPosition>();
            // Filters on the linked user's Enable flag, so positions held by disabled users are
            // left out.
            Context.t100SecurityUserTypes.Where(p => p.t100SecurityUsers.Enable == true).ToList().ForEach(a => managedOrganizationPositions.Add(OrganizationPosition.Make(Context, a)));
            return managedOrganizationPositions;
        }

        /// <summary>
        /// Returns all the user list which doesnt want to have timesheet
        /// </summary>        
        /// <returns></returns>
        public List<SecurityUser> GetNoTimesheetUsers()
        {
            List<SecurityUser> users = new List<SecurityUser>();
            // Needs both Enable and NoMandateTimesheet, so disabled users are left out even when
            // they are flagged.
            Context.t100SecurityUsers.Where(u => u.Enable == true && u.NoMandateTimesheet == true).ToList().ForEach(a => users.Add(SecurityUser.Make(Context, a)));
            return users;
        }

        /// <summary>
        /// Returns SecurityUser by Personnel Code
        /// </summary>        
        /// <returns></returns>
        public SecurityUser GetUserByPersonnelCode(string code)
        {
            // The query is run before wrapping, so Make runs for every user sharing the code, and
            // only the first is returned. If no user has the code, or the code is null, the result
            // is null.
            return Context.t100SecurityUsers.Where(u => u.PersonelCode == code).ToList().Select(a => SecurityUser.Make(Context, a)).FirstOrDefault();
        }
    }
}
