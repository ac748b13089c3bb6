/*
 * Builds audit rows for an Entity Framework ObjectStateEntry by reflection over the entity's
 * public properties. SetUpRecord runs first and takes the record id and name from properties
 * marked with the record-id and record-name attributes. SetUpAudits then compares each
 * TrackChanges property's original value with its current value. Each difference becomes an Audit
 * that also holds the request URL, entity set name, runtime type name and the caller's user, time
 * and comment. aspnet_Profile entities are audited even when nothing changed.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Reflection;
using System.Web;
using SYNEMEX.Database.DAO.Models;
using SYNEMEX.Database.DAO.Models.Users;

namespace SYNEMEX.Database.DAO.Auditing
{
    public class Auditor
    {
        /// <summary>
        /// Sets up audits for the changed tracked properties of an object state entry.
        /// </summary>
        public static List<Audit> SetUpAudits(ObjectStateEntry entry, Guid userId, DateTime currentTime, string comment)
        {
            List<Audit> audits = new List<Audit>();
            Type objType = entry.Entity.GetType();
            PropertyInfo[] properties = objType.GetProperties();
            // Stays empty outside a web request, for example during background work, so Action is
            // then an empty string.
            string action = "";
            try
            {
                HttpContext context = HttpContext.Current;
                if (context != null)
                    action = context.Request.RawUrl;
            }
            catch (Exception)
            {
                // -- HttpContext not available -- //
            }
            // The lookup runs once per entry, before the loop, so all audits for this entry share
            // this id and name.
            TrackChangesRecord trackChangesRecord = SetUpRecord(entry, properties);
            Guid id = trackChangesRecord.Id;
            string name = trackChangesRecord.Name;
            string function = entry.EntitySet.Name;
            string auditType = GetAuditType(entry);
            foreach (PropertyInfo property in properties)
            {
                object[] attributtes = property.GetCustomAttributes(false);
                foreach (object attribute in attributtes)
                {
                    // This is an exact type comparison, so a subclass of TrackChangesAttribute
                    // does not mark a property.
                    if (attribute.GetType() == typeof(TrackChangesAttribute))
                    {
                        string beforeValue = "";
                        string afterValue = "";
                        object orig = entry.OriginalValues[property.Name];
                        if (orig != null) beforeValue = orig.ToString();
                        string fieldName = property.Name;
                        // The current value is read from the entity object by reflection, while
                        // SetUpRecord reads entry.CurrentValues.
                        object curr = property.GetValue(entry.Entity);
                        if (curr != null) afterValue = curr.ToString();
                        // This is a substring test on the full type name returned by GetAuditType.
                        bool aspnetProfileAudit = auditType.Contains("aspnet_Profile");
                        if (aspnetProfileAudit)
                        {
                            var profileEntityObj = entry.Entity as aspnet_Profile;
                            if (profileEntityObj != null)
                            {
                                fieldName = profileEntityObj.PropertyName;
                                // This assigns the outer id, so every later audit in this loop
                                // also gets the profile's UserId.
                                id = profileEntityObj.UserId;
                            }
                        }
                        // Values are compared as strings. A null original and an empty current
                        // value both become "", so no audit is written for that pair. Profile
                        // audits bypass the comparison entirely.
                        if (beforeValue != afterValue || aspnetProfileAudit)
                        {
                            Audit audit = new Audit
                            {
                                Action = action,
                                Function = function,
                                RecordId = id,
                                RecordName = name,
                                BeforeValue = beforeValue,
                                AfterValue = afterValue,
                                Comment = comment,
                                DateCreated = currentTime,
                                UserId = userId,
                                FieldName = fieldName,
                                AuditType = auditType
                            };
                            audits.Add(audit);
                        }
                    }
                }
            }
            // The list is empty when no tracked property changed or the entity has no TrackChanges
            // properties.
            return audits;
        }

        /// <summary>
        /// Returns the audit type from an object state entry.
        /// </summary>
        private static string GetAuditType(ObjectStateEntry entry)
        {
            Type objType = entry.Entity.GetType();
            // ToString gives the namespace-qualified type name.
            return objType.ToString();
        }

        /// <summary>
        /// Returns a TrackChangesRecord from the given properties of an object state entry.
        /// </summary>
        private static TrackChangesRecord SetUpRecord(ObjectStateEntry entry, IEnumerable<PropertyInfo> properties)
        {
            // Guid.Empty and the empty string mean "not found yet". A real id of Guid.Empty or a
            // real empty name is treated the same as missing.
            Guid id = Guid.Empty;
            string name = string.Empty;
            foreach (PropertyInfo property in properties)
            {
                // Once both values are found the scan stops, so the first marked property of each
                // kind wins.
                if (id != Guid.Empty && name != string.Empty)
                    break;
                object[] attributtes = property.GetCustomAttributes(false);

                if (id == Guid.Empty)
                {
                    bool isRecordId = attributtes.Any(o => o.GetType() == typeof(TrackChangeRecordIdAttribute));

                    if (isRecordId)
                    {
                        object currentValue = entry.CurrentValues[property.Name];
                        if (currentValue != null)
                        {
                            // On a failed parse TryParse sets id to Guid.Empty. For example, the
                            // text "abc" leaves id unset, so a later marked property can still
                            // supply it.
                            Guid.TryParse(currentValue.ToString(), out id);
                        }
                    }
                }

                if (id != Guid.Empty && name != string.Empty)
                    break;
                if (name == string.Empty)
                {
                    bool isRecordName = attributtes.Any(o => o.GetType() == typeof(TrackChangeRecordNameAttribute));
                    if (isRecordName)
                    {
                        object currentValue = entry.CurrentValues[property.Name];
                        if (currentValue != null)
                        {
                            name = currentValue.ToString();
                        }
                    }
                }

                if (id != Guid.Empty && name != string.Empty)
                    break;
            }
            // Either field stays at its empty value when no marked property supplied it.
            TrackChangesRecord returnChangesRecord = new TrackChangesRecord()
            {
                Id = id,
                Name = name
            };
            return returnChangesRecord;
        }
    }

    /// <summary>
    /// Holds the id and display name of the audited record, so that SetUpRecord can return them
    /// together.
    /// </summary>
    public class TrackChangesRecord
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }
}
