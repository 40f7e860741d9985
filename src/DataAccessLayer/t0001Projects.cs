/*
 * Entity for a project row keyed by a Guid ProjectID, carrying settings flags, report fields and
 * an int ID. CreationDate forwards to DateIn, so IEntity code reads and writes the stored insert
 * date. The project holds its customer links and its user-to-project assignments. It also refers
 * to its own type, both as a single reference and as a collection, next to a nullable Guid
 * ParentID.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Rose.Common.DataAccessLayer
{

    public class t0001Projects : IEntity
    {
        public DateTime CreationDate 
        {
            get { return DateIn; }
            set { DateIn = value; }
        }
        
        public t0001Projects()
        {
            // All three collections start empty, so related rows can be added without null checks.
            this.t0001ProjectCustomers = new HashSet<t0001ProjectCustomers>();
            this.t0001Projects1 = new HashSet<t0001Projects>();
            this.t100SecurityUsersOfProject = new HashSet<t100SecurityUsersOfProject>();
        }
    
        public System.Guid ProjectID { get; set; }
        public int ID { get; set; }
        public string ProjectName { get; set; }
        /// <summary>
        /// Nullable ints here and below mean the value may be absent, while IsTender, IsFeasibility
        /// and IsProcurement are plain bools and always hold true or false.
        /// </summary>
        public Nullable<int> ProjectP3ID { get; set; }
        public System.Guid FormatID { get; set; }
        public System.DateTime DateIn { get; set; }
        public Nullable<System.DateTime> DateUpdate { get; set; }
        public int UserID { get; set; }
        public string TransmittalName { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> RuleID { get; set; }
        /// <summary>
        /// Three-state flag: null, true or false.
        /// </summary>
        public Nullable<bool> ConvertTRDateToShamsi { get; set; }
        public bool IsTender { get; set; }
        public bool IsFeasibility { get; set; }
        public Nullable<int> EstimationTypeID { get; set; }
        public Nullable<int> SecondProjectP3ID { get; set; }
        public string SMSCode { get; set; }
        public Nullable<int> BarsaProjectID { get; set; }
        public bool IsProcurement { get; set; }
        public string RevisionPrefix { get; set; }
        public string DataCenterPath { get; set; }
        public string ReportProjectTitle { get; set; }
        public string ReportContractNo { get; set; }
        public string SenederLogo { get; set; }
        public string RecieverLogo { get; set; }
        /// <summary>
        /// Nullable, so a project may have no parent id; it has the same Guid type as ProjectID.
        /// </summary>
        public Nullable<Guid> ParentID { get; set; }
    
        public virtual ICollection<t0001ProjectCustomers> t0001ProjectCustomers { get; set; }
        public virtual ICollection<t0001Projects> t0001Projects1 { get; set; }
        public virtual t0001Projects t0001Projects2 { get; set; }
        public virtual ICollection<t100SecurityUsersOfProject> t100SecurityUsersOfProject { get; set; }
    }
}
