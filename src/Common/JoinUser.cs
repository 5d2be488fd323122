/*
 * Holds a user's Guid id and name, plus string ids and names of their post and department.
 */
using System;

namespace Zalvotia.Ics.SafetyActivities.Common
{
    public class JoinUser
    {
        public Guid JoinUserId { get; set; }
        public string JoinUserName { get; set; }
        public string PostId { get; set; }
        public string PostName { get; set; }
        public string DeptId { get; set; }
        public string DeptName { get; set; }
    }
}
