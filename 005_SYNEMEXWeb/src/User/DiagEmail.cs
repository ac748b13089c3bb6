/*
 * Every method is a static pass-through to the DiagEmailData method of the same name: arguments go
 * in unchanged and the result comes back as returned. That covers DataSets, counts, strings, id
 * lists and void saves. The class keeps no fields, so its calls share no state and need no set
 * order. Empty results, nulls and exceptions all come from DiagEmailData, since nothing here
 * checks or reshapes them.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Web.Profile;

namespace SYNEMEX.Web.User
{
    /// <summary>
    /// No validation of ids, cycle numbers or type strings happens here, so callers or
    /// DiagEmailData must handle bad input.
    /// </summary>
    public class DiagEmail
    {
        public static DataSet GetTemplate(int orgId, int cycleId, string type)
        {
            return DiagEmailData.GetTemplate(orgId, cycleId, type);
        }

        public static DataSet getEmailHistory(string userId)
        {
            return DiagEmailData.getEmailHistory(userId);
        }

        public static void saveTemplate(int orgId, int cycleId, string subject, string content, string type)
        {
            DiagEmailData.saveTemplate(orgId, cycleId, subject, content, type);
        }

        public static void saveTemporary(int orgId, int cycleId, string subject, string content, string type)
        {
            DiagEmailData.saveTemporary(orgId, cycleId, subject, content, type);
        }

        /// <summary>
        /// The local variable adds no step: the DataSet from DiagEmailData is returned as it is,
        /// just as GetTemplate returns its result directly.
        /// </summary>
        public static DataSet GetTemporary(int orgId, int cycleId, string type)
        {
            DataSet temp = DiagEmailData.GetTemporary(orgId, cycleId, type);
            return temp;
        }

        public static String getUserName(string userId)
        {
            return DiagEmailData.getUserName(userId);
        }

        public static String getName(string userId)
        {
            return DiagEmailData.getName(userId);
        }

        public static void insertRecord(string strId, int orgId, int cycleId, string type)
        {
            DiagEmailData.insertRecord(strId, orgId, cycleId, type);
        }

        /// <summary>
        /// Takes a Guid, while getUserName and getName take the user id as a string, so a caller
        /// holding one form must convert it first.
        /// </summary>
        public static bool checkIfAssessor(Guid userId)
        {
            return DiagEmailData.checkIfAssessor(userId);
        }

        public static int jobRoleCount(int id) {
            return DiagEmailData.jobRoleCount(id);
        }

        public static int jobRoleCountDef(int id)
        {
            return DiagEmailData.jobRoleCountDef(id);
        }

        public static int jobRoleAssessedCount(Guid id)
        {
            return DiagEmailData.jobRoleAssessedCount(id);
        }

        public static DataSet getRatedUsers(Guid id)
        {
            return DiagEmailData.getRatedUsers(id);
        }


        public static DataSet GetDiagnostics(Guid id)
        {
            return DiagEmailData.GetDiagnostics(id);
        }

        public static DataSet GetRatedDiagnostics(Guid id)
        {
            return DiagEmailData.GetRatedDiagnostics(id);
        }

        public static DataSet getRatedUsersNew(Guid raterId, Guid ratedId)
        {
            return DiagEmailData.getRatedUsersNew(raterId, ratedId);
        }

        public static DataSet getRaterUsers(Guid id)
        {
            return DiagEmailData.getRaterUsers(id);
        }

        /// <summary>
        /// Returns one int for the id pair, while the GetRatedAssessmentIdList variants below
        /// return List&lt;int&gt; for the same two Guids.
        /// </summary>
        public static int getRatedAssessments(Guid id, Guid assessorId)
        {
            return DiagEmailData.getRatedAssessments(id, assessorId);
        }

        public static List<int> GetRatedAssessmentIdList(Guid id, Guid assessorId)
        {
            return DiagEmailData.GetRatedAssessmentIdList(id, assessorId);
        }

        /// <summary>
        /// The plain, New and Test variants take identical arguments and differ only in which
        /// DiagEmailData method they reach.
        /// </summary>
        public static List<int> GetRatedAssessmentIdListNew(Guid id, Guid assessorId)
        {
            return DiagEmailData.GetRatedAssessmentIdListNew(id, assessorId);
        }

        public static List<int> GetRatedAssessmentIdListTest(Guid id, Guid assessorId)
        {
            return DiagEmailData.GetRatedAssessmentIdListTest(id, assessorId);
        }
        
        public static DataSet jobRoleContra(int id)
        {
            return DiagEmailData.jobRoleContra(id);
        }

        public static int jobRoleContraCount(int id)
        {
            return DiagEmailData.jobRoleContraCount(id);
        }

        public static bool checkIfAssessed(Guid userId)
        {
            return DiagEmailData.checkIfAssessed(userId);
        }

        /// <summary>
        /// role is an int passed straight through with no range check, so any value reaches
        /// DiagEmailData as given.
        /// </summary>
        public static int getRoleCount(Guid id, int role)
        {
            return DiagEmailData.getRoleCount(id, role);
        }

        public static DataSet getManagerNames(Guid id)
        {
            return DiagEmailData.getManagerNames(id);
        }

        public static DataSet getPeerNames(Guid id)
        {
            return DiagEmailData.getPeerNames(id);
        }

        public static DataSet getSubordinateNames(Guid id)
        {
            return DiagEmailData.getSubordinateNames(id);
        }

        public static DataSet getStakeHolderNames(Guid id)
        {
            return DiagEmailData.getStakeHolderNames(id);
        }

        public static DataSet getCustomerNames(Guid id)
        {
            return DiagEmailData.getCustomerNames(id);
        }
    }
}
