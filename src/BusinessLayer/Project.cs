/*
 * Plain data holders for a project and the roles attached to it, with no behaviour beyond property
 * storage.
 */
using System;
using System.Collections.Generic;

namespace Rose.Common.BusinessLayer
{
    public class Project
    {
        /// <summary>
        /// The role list starts empty rather than null, so callers can add roles at once.
        /// </summary>
        public Project()
        {
            this.Roles = new List<Role>();
        }
        public int ID { get; set; }
        public string Title { get; set; }
        public bool IsTender { get; set; }
        public bool IsFeasibility { get; set; }
        public Guid ProjectID { get; set; }
        public List<Role> Roles { get; set; }
    }

    public class Role
    {
        public int PositionID { get; set; }
        /// <summary>
        /// Nullable, so a role may carry no discipline id.
        /// </summary>
        public int? DisciplineID { get; set; }
        public string DisciplineName { get; set; }
    }
}
