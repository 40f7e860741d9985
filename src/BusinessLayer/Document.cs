/*
 * Plain data holder for a document record, keeping both an int project id and a Guid project id,
 * plus discipline fields.
 */
using System;

namespace Rose.Common.BusinessLayer
{
    public class Document
    {
        public int Id { get; set; }
        public int ProjId { get; set; }
        public Guid ProjectId { get; set; }
        public string DocShortName { get; set; }
        public string DocTitle { get; set; }
        public string DisciplineName { get; set; }
        public int DisciplineId { get; set; }
    }
}
