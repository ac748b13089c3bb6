/*
 * Reads user records from an XML file or a CSV file into ADO.NET tables, matches each record
 * against accounts that already exist, and then creates or updates membership accounts and
 * profiles from the checked tables. The XML path has an order: ParseXML fills the shared
 * ImportData DataSet, flattens the nested tables with Join into one "qry_userProfile" table and
 * marks each row new, existing or invalid, and CommitData then writes that table back. The CSV
 * path uses static methods: CreateUserDataTableFromCSV loads and checks the file against a single
 * snapshot of current profile data, and CreateUsersFromUserDataTable creates only the rows still
 * marked new. That creation step deletes every account it made in the batch if any row fails, and
 * sends the password emails only once all rows have succeeded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Text;
using System.Xml;
using System.IO;
using System.Security.Cryptography;
using System.Web;
using System.Web.Security;

using SYNEMEX.Data;
using SYNEMEX.Utility;
using SYNEMEX.Web;


namespace SYNEMEX.Web.User
{
    public partial class Import
    {
        /// <summary>
        /// Every parse on this instance adds its tables to this one DataSet, so an instance holds
        /// the results of all parses made with it, and ParseXML and ParseCSV both return this same
        /// object.
        /// </summary>
        public DataSet ImportData { get; protected set; }
        /// <summary>
        /// Placeholders are filled by string.Format: {0} is the request host name, {1} the new user
        /// name and {2} the password that now works for that account.
        /// </summary>
        const string EmailBodyString = @"Dear Multi-Port user,

An account has been created for you on Multi-Port ({0}). Your login details are:

Username: {1}
Password: {2}

As a Multi-Port user you should be receiving (or already have received) training on the use of the assessment tools and the Multi-Port suite. 

If you have any questions regarding this then please contact your Tutor (if you are a student) or your Multi-Port administrator (if you are a member of staff). 

You can find support material, documentation and more information on Multi-Port on the website.

Best wishes,

Multi-Port team";
        #region Constructor
        /// <summary>
        /// Creating the DataSet here means ImportData is never null when a parse method first reads
        /// into it or adds tables to it.
        /// </summary>
        public Import()
        {
            Initialise();
        }
        #endregion
        #region Private Methods
        private void Initialise()
        {
            ImportData = new DataSet();
        }
        #endregion
        #region Public Functions
        #region XML Methods
        /// <summary>
        /// Merges the schema text held in SystemImportSchemaDefinition into ImportData; the
        /// StringReader is disposed by the using block even if the schema fails to parse.
        /// </summary>
        private void LoadSchema()
        {
            using (StringReader sri = new StringReader(SystemImportSchemaDefinition))
            {
                ImportData.ReadXmlSchema(sri);
                sri.Dispose();
            }
        }

        /// <summary>
        /// The other ParseXML overloads end here; this one takes ownership of the reader and closes
        /// it in the finally block whether parsing succeeds or throws. Rows are classified by the
        /// number of matching accounts: one match means an existing user, none means a new user,
        /// and two or more mark the row invalid. A profile image named in the data must exist
        /// beside the XML file, or the row is also marked invalid.
        /// </summary>
        public DataSet ParseXML(XmlReader importXmlReader, string importXmlPath, int organisationId)
        {
            try
            {
                // ReadXml builds tables from the data, linking nested elements through generated
                // "<element>_Id" columns, which the joins below depend on.
                ImportData.ReadXml(importXmlReader);

                LoadSchema();

                // A first table with no rows skips all matching, and ImportData is then returned
                // without a "qry_userProfile" table.
                if (ImportData.Tables[0].Rows.Count > 0)
                {
                    DataTable user = ImportData.Tables["user"];
                    DataTable identification = ImportData.Tables["identification"];
                    // User and identification are joined on the first column of each table, which
                    // here is the generated key that ties an identification element to its parent
                    // user.
                    DataColumn[] userJoinColumns = new DataColumn[] { ImportData.Tables["user"].Columns[0] };
                    DataTable userIdentification = Join(user, identification,
                        userJoinColumns, new DataColumn[] { ImportData.Tables["identification"].Columns[0] });

                    // This adds the national id text and country code to each row; the matching
                    // below reads those two columns, so this join must come before it.
                    DataTable userIdentificationNationalId = Join(userIdentification, ImportData.Tables["nationalId"],
                        new DataColumn[] { userIdentification.Columns["identification_Id"] },
                        new DataColumn[] { ImportData.Tables["nationalId"].Columns["identification_Id"] });


                    // Profile and postal address are optional parts of the data; when either is
                    // absent, its columns are later added empty by AddColumn rather than joined.
                    if (ImportData.Tables.Contains("profile"))
                    {
                        DataTable joined = Join(userIdentificationNationalId, ImportData.Tables["profile"],
                        new DataColumn[] { userIdentificationNationalId.Columns["user_Id"] },
                        new DataColumn[] { ImportData.Tables["profile"].Columns["user_Id"] });

                        // Postal address is nested under profile, so it can only be joined on
                        // profile_Id after the profile join has brought that column in.
                        if (ImportData.Tables.Contains("postalAddress"))
                        {
                            joined = Join(joined, ImportData.Tables["postalAddress"],
                                new DataColumn[] { joined.Columns["profile_Id"] },
                                new DataColumn[] { ImportData.Tables["postalAddress"].Columns["profile_Id"] });
                        }

                        userIdentificationNationalId = joined;
                    }

                    // UserID, new and validUser are the result columns that CommitData and any
                    // caller read to decide what to do with each row.
                    userIdentificationNationalId.Columns.Add(new DataColumn("UserID", typeof(Guid)));
                    userIdentificationNationalId.Columns.Add(new DataColumn("new", typeof(bool)));
                    userIdentificationNationalId.Columns.Add(new DataColumn("validUser", typeof(bool)));

                    // Adding any missing text columns keeps a fixed column set whatever optional
                    // elements the file had; a missing value stays DBNull, and ToString later
                    // turns it into an empty string.
                    AddColumn(userIdentificationNationalId, "firstName");
                    AddColumn(userIdentificationNationalId, "lastName");
                    AddColumn(userIdentificationNationalId, "primaryEmailAddress");
                    AddColumn(userIdentificationNationalId, "profileImagePath");
                    AddColumn(userIdentificationNationalId, "streetAddress1");
                    AddColumn(userIdentificationNationalId, "streetAddress2");
                    AddColumn(userIdentificationNationalId, "streetAddress3");
                    AddColumn(userIdentificationNationalId, "town");
                    AddColumn(userIdentificationNationalId, "county");
                    AddColumn(userIdentificationNationalId, "postCode");
                    AddColumn(userIdentificationNationalId, "country");

                    // Join returns an unnamed table, so the name here is how callers find the
                    // result in ImportData.Tables.
                    userIdentificationNationalId.TableName = "qry_userProfile";


                    foreach (DataRow dr in userIdentificationNationalId.Rows)
                    {
                        // Existing accounts are looked up by national id together with country
                        // code, not by name or email.
                        List<KeyValuePair<string, string>> idData = new List<KeyValuePair<string, string>>()
                        {
                            new KeyValuePair<string, string>("Identification.NationalId", dr["nationalId_Text"].ToString()),
                            new KeyValuePair<string, string>("Identification.CountryCode", dr["countryCode"].ToString()),
                        };

                        List<GenericProfile> existingUsers = Utility.GetUsersByProfileProperty(idData);

                        // Each row starts as valid, and only the duplicate-match and missing-image
                        // checks below can clear the flag.
                        dr["validUser"] = true;

                        // For example, one matching profile gives new = false with its UserId
                        // copied in, no match gives new = true, and two matches give new = false
                        // and validUser = false so the row cannot be committed as either.
                        if (existingUsers.Count == 1)
                        {
                            dr["new"] = false;
                            dr["UserID"] = existingUsers[0].UserId;
                        }
                        else if (existingUsers.Count == 0)
                        {
                            dr["new"] = true;
                        }
                        else
                        {
                            dr["new"] = false;
                            dr["validUser"] = false;
                        }

                        // Rows without an image path skip the file check entirely.
                        if (!string.IsNullOrEmpty(dr["profileImagePath"].ToString()))
                        {
                            string profileImageFilename = dr["profileImagePath"].ToString();

                            if (!File.Exists(Path.GetDirectoryName(importXmlPath) + "\\" + profileImageFilename))
                                dr["validUser"] = false;
                        }
                    }
                    // The flattened table is added after all rows are classified, alongside the
                    // tables ReadXml inferred.
                    ImportData.Tables.Add(userIdentificationNationalId);
                }

                return ImportData;
            }
            finally
            {
                // Closing here is why callers must not reuse the reader after this method returns.
                importXmlReader.Close();
            }
        }

        public DataSet ParseXML(XmlDocument importXmlDocument, string importXmlPath, int organisationId)
        {
            // The node reader is handed to the main overload, which closes it.
            XmlNodeReader importXmlReader = new XmlNodeReader(importXmlDocument);
            return ParseXML(importXmlReader, importXmlPath, organisationId);
        }

        public DataSet ParseXML(string importXmlPath, int organisationId)
        {
            // The path is used both to open the file and later to find profile images beside it.
            XmlTextReader importXmlReader = new XmlTextReader(importXmlPath);
            // With no resolver set, DTDs and external entities named in the file are not fetched
            // while reading.
            importXmlReader.XmlResolver = null;
            return ParseXML(importXmlReader, importXmlPath, organisationId);
        }

        /// <summary>
        /// Works through the first table of the given DataSet, which must carry the qry_userProfile
        /// columns, and commits rows one at a time. A failure on a row leaves the rows before it
        /// already saved. Rows marked invalid are not skipped here, so callers pass only the rows
        /// they accept. No password email is sent from this path.
        /// </summary>
        public void CommitData(ref DataSet dsValidRecords, string importXmlPath, int organisationId, string[] defaultRoles)
        {
            foreach (DataRow aRow in dsValidRecords.Tables[0].Rows)
            {
                string countryCode = aRow["countryCode"].ToString();
                string nationalId = aRow["nationalId_Text"].ToString();
                string firstName = aRow["firstName"].ToString();
                string lastName = aRow["lastName"].ToString();
                string primaryEmailAddress = aRow["primaryEmailAddress"].ToString();
                string streetAddress1 = aRow["streetAddress1"].ToString();
                string streetAddress2 = aRow["streetAddress2"].ToString();
                string streetAddress3 = aRow["streetAddress3"].ToString();
                string town = aRow["town"].ToString();
                string county = aRow["county"].ToString();
                string postCode = aRow["postCode"].ToString();
                string postGlobal_Country = aRow["country"].ToString();
                string profileImagePath = aRow["profileImagePath"].ToString();
                // Convert.ToBoolean throws on a DBNull "new" value, so every row passed in must
                // have been classified.
                bool isNew = Convert.ToBoolean(aRow["new"]);
                string[] roles = defaultRoles;
                GenericProfile gp;
                if (isNew)
                {
                    MembershipCreateStatus status;
                    string rawPassword;

                    // New accounts are created with the national id and country code that later
                    // imports use to find them again.
                    Hashtable profileProperties = new Hashtable
                    {
                        { "Identification.CountryCode", countryCode},
                        { "Identification.NationalId", nationalId},
                        { "PrimaryOrganisationId", organisationId},
                    };

                    gp = Utility.Create(firstName, lastName, primaryEmailAddress, roles, profileProperties, out status, out rawPassword);
                    // Any create status other than Success stops the whole loop with an exception.
                    if (status != MembershipCreateStatus.Success)
                        throw new MembershipCreateUserException(status);

                    // The new id is written back into the caller's row, which is why the DataSet
                    // is passed by ref.
                    aRow["UserID"] = gp.UserId;
                }
                else
                {
                    // Existing users have their name and email overwritten from the import row,
                    // even when the imported value is empty.
                    gp = new GenericProfile((Guid)aRow["UserID"]);
                    gp.FirstName = firstName;
                    gp.LastName = lastName;
                    gp.Email = primaryEmailAddress;
                }

                // Update other fields
                gp.SetPropertyValue("PostalAddress.StreetAddress1", streetAddress1);
                gp.SetPropertyValue("PostalAddress.StreetAddress2", streetAddress2);
                gp.SetPropertyValue("PostalAddress.StreetAddress3", streetAddress3);
                gp.SetPropertyValue("PostalAddress.Town", town);
                gp.SetPropertyValue("PostalAddress.County", county);
                gp.SetPropertyValue("PostalAddress.Country", postGlobal_Country);
                gp.SetPropertyValue("PostalAddress.PostCode", postCode);

                // Postal address values above and this organisation membership are applied to both
                // new and existing users.
                Organisation.AddUserToOrganisation(gp.UserId, organisationId);

                // Update profile image
                string imagePath = Path.GetDirectoryName(importXmlPath) + "\\" + profileImagePath;
                // When profileImagePath is empty, the combined path names the folder itself,
                // File.Exists returns false, and the image step is skipped.
                if (File.Exists(imagePath))
                {
                    using (FileStream fs = new FileStream(imagePath, FileMode.Open))
                    {
                        // The stored MD5 hash is computed from the same open stream that is then
                        // passed to SaveProfileImage.
                        gp.SetPropertyValue("ProfileImageHash", SecurityUtil.GetMD5FileHash(fs));
                        gp.SaveProfileImage(fs);
                    }
                }

                // Nothing set on the profile above is persisted until this Save call.
                gp.Save();
            }
        }
        #endregion

        /// <summary>
        /// Columns the later steps need are added if the CSV lacks them, the Roles text is turned
        /// into string arrays, and each row is matched against one snapshot of current profile
        /// data. An existing user's id, user name, organisation, roles and password are copied into
        /// the row. The method ends with a password length check, so a returned table has passed
        /// it.
        /// </summary>
        public static DataTable CreateUserDataTableFromCSV(string importCsvPath, string csvFileName, int organisationId)
        {
            SYNEMEX.Web.Utility.WriteTraceMessage("Import", "Starting CreateUserDataTableFromCSV Function");

            SYNEMEX.Web.Utility.WriteTraceMessage("Import-CreateUserDataTableFromCSV", "Starting reading CSV");
            // Every column read from the file is text, and only the columns added below carry
            // other types.
            DataTable dt = Import.ConvertCSVtoDataTable(Path.Combine(importCsvPath, csvFileName));
            if (!dt.Columns.Contains("UserID"))
            {
                dt.Columns.Add(new DataColumn("UserID", typeof(Guid)));
            }
            if (!dt.Columns.Contains("new"))
            {
                dt.Columns.Add(new DataColumn("new", typeof(Boolean)));
            }
            if (!dt.Columns.Contains("OrgGroupId"))
            {
                dt.Columns.Add(new DataColumn("OrgGroupId", typeof(int)));
            }
            if (!dt.Columns.Contains("Password"))
            {
                dt.Columns.Add(new DataColumn("Password", typeof(String)));
            }
            SYNEMEX.Web.Utility.WriteTraceMessage("Import-CreateUserDataTableFromCSV", "Finished reading CSV");

            // A column's type cannot change once it holds data, so the text column is renamed and
            // a new string[] column takes the name "Roles".
            if (dt.Columns.Contains("Roles"))
            {
                // Rename Roles to OldRoles temporarily so we can use Roles as the string array
                dt.Columns["Roles"].ColumnName = "OldRoles";
                dt.Columns.Add(new DataColumn("Roles", typeof(string[])));

                foreach (DataRow dr in dt.Rows)
                {
                    // Each cell is split on semicolons: "Tutor;Admin" becomes ["Tutor", "Admin"],
                    // and an empty cell becomes [""], which later falls back to the default roles.
                    dr["Roles"] = Convert.ToString(dr["OldRoles"]).Split(';');
                }

                // The text column is removed only when nothing, such as a constraint or
                // expression, still depends on it.
                if (dt.Columns.CanRemove(dt.Columns["OldRoles"]))
                {
                    dt.Columns.Remove(dt.Columns["OldRoles"]);
                }
            }
            else
            {
                // Without a Roles column in the file, the typed column is added and every row's
                // Roles stays DBNull.
                dt.Columns.Add(new DataColumn("Roles", typeof(string[])));
            }
            if (!dt.Columns.Contains("Group"))
            {
                dt.Columns.Add(new DataColumn("Group", typeof(string[])));
            }
            if (!dt.Columns.Contains("UserName"))
            {
                dt.Columns.Add(new DataColumn("UserName", typeof(string)));
            }
            SYNEMEX.Web.Utility.WriteTraceMessage("Import-CreateUserDataTableFromCSV", "Starting getting current profile data");

            // The order of these keys must match the order of searchValues below, because
            // ReturnUsersFromProfileData pairs them by index.
            List<string> searchKeys = new List<string>() { "Email", "FirstName", "LastName" };
            // All profiles are read in one query up front, so each row below is matched in memory
            // instead of querying the database again.
            DataTable profileData = GetCurrentProfileData(searchKeys);

            SYNEMEX.Web.Utility.WriteTraceMessage("Import-CreateUserDataTableFromCSV", "Finished getting current profile data");

            SYNEMEX.Web.Utility.WriteTraceMessage("Import-CreateUserDataTableFromCSV", "Starting checking for uniqueness");

            // Check for duplicates
            foreach (DataRow currentRow in dt.Rows)
            {
                try
                {
                    List<string> searchValues = new List<string>() { currentRow["Email"].ToString(), currentRow["FirstName"].ToString(), currentRow["LastName"].ToString() };
                    // A row whose email, first name and last name are all blank is skipped and
                    // keeps "new" as DBNull, so the later "new = true" selection leaves it out.
                    if (!searchValues.TrueForAll(a => string.IsNullOrEmpty(a.Trim())))
                    {
                        // A row with only some of the three values blank stops the whole import.
                        if (searchValues.Exists(a => string.IsNullOrEmpty(a.Trim())))
                        {
                            throw new Exception("Required data is blank");
                        }

                        List<GenericProfile> users = ReturnUsersFromProfileData(profileData, searchKeys, searchValues);

                        // For an exact match, the existing account's details replace what the CSV
                        // gave, including its roles.
                        if (users.Count == 1)
                        {
                            currentRow["new"] = false;
                            currentRow["UserID"] = users[0].UserId;
                            currentRow["UserName"] = users[0].UserName;
                            currentRow["OrgGroupId"] = users[0].PrimaryOrganisationId;
                            currentRow["Roles"] = System.Web.Security.Roles.GetRolesForUser(users[0].UserName);

                            // A stored password can be copied only when the membership provider
                            // allows retrieval; otherwise the empty string means no password is
                            // set for this row.
                            if (Membership.EnablePasswordRetrieval)
                                currentRow["Password"] = Membership.GetUser(users[0].UserName).GetPassword();
                            else
                                currentRow["Password"] = string.Empty;
                        }
                        else if (users.Count > 1)
                        {
                            // The message lists every key, for example
                            // "Email:a@b<br>FirstName:Ann<br>LastName:Lee<br>", and the exception
                            // ends the whole import.
                            string duplicateKeys = string.Empty;

                            for (int i = 0; i < searchKeys.Count; i++)
                            {
                                string tempValue = searchValues[i];
                                if (!string.IsNullOrEmpty(tempValue))
                                    tempValue = tempValue.Trim();

                                duplicateKeys += searchKeys[i] + ":" + tempValue + "<br>";
                            }

                            throw new DuplicateNameException(duplicateKeys);
                        }
                        else
                        {
                            // Unmatched rows are marked new and assigned the organisation passed
                            // in, which CreateUsersFromUserDataTable later reads as an int.
                            currentRow["new"] = true;
                            currentRow["OrgGroupId"] = organisationId;
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }

            SYNEMEX.Web.Utility.WriteTraceMessage("Import-CreateUserDataTableFromCSV", "Finished checking for uniqueness");

            // Accepting changes makes every row Unchanged, so the table starts with no pending
            // edits.
            dt.AcceptChanges();

            // Runs after matching, so passwords copied from existing accounts are checked too.
            ValidateUserDataTable(dt);

            SYNEMEX.Web.Utility.WriteTraceMessage("Import", "Finished CreateUserDataTableFromCSV Function");


            return dt;
        }

        /// <summary>
        /// To Convert CSV to DataTable
        /// </summary>
        /// <param name="strFilePath">CSV Path</param>
        /// <returns>Data Table</returns>
        public static DataTable ConvertCSVtoDataTable(string strFilePath)
        {
            // Headers come from the first line, and every column is a string. An empty file makes
            // ReadLine return null, so the Split call throws.
            DataTable dt = new DataTable();
            using (StreamReader sr = new StreamReader(strFilePath))
            {
                string[] headers = sr.ReadLine().Split(',');
                foreach (string header in headers)
                {
                    dt.Columns.Add(header);
                }
                while (!sr.EndOfStream)
                {
                    try
                    {
                        // Each line is split on every comma, with no quote handling.
                        string[] rows = sr.ReadLine().Split(',');
                        DataRow dr = dt.NewRow();
                        // A line with fewer fields than headers throws inside the try and is
                        // dropped; extra fields beyond the header count are ignored.
                        for (int i = 0; i < headers.Length; i++)
                        {
                            dr[i] = rows[i];
                        }
                        dt.Rows.Add(dr);
                    }
                    catch
                    {
                        // dodgy rows, but carry on anyway!
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Takes a user datatable and creates the users within that datatable
        /// </summary>
        /// <param name="dsValidRecords">DataTable object</param>
        /// <param name="defaultRoles">string Array of default roles</param>
        public static void CreateUsersFromUserDataTable(ref DataTable dsValidRecords, string[] defaultRoles)
        {
            // Holds each account created in this call, so that the catch block can delete them all
            // if a later row fails.
            List<GenericProfile> createdProfiles = new List<GenericProfile>();

            try
            {
                // The rows are chosen once before the loop; rows with "new" false or DBNull are
                // never created.
                DataRow[] userRows = dsValidRecords.Select("new = true");

                foreach (DataRow currentRow in userRows)
                {
                    string pw = currentRow["Password"].ToString();
                    string firstName = currentRow["FirstName"].ToString();
                    string lastName = currentRow["LastName"].ToString();
                    string email = currentRow["Email"].ToString();
                    string uniqueId = currentRow["UniqueId"].ToString();
                    // The direct casts require OrgGroupId and Roles to hold values, as
                    // CreateUserDataTableFromCSV sets them for new rows that have a Roles column.
                    int organisationId = (int)currentRow["OrgGroupId"];
                    string[] roles = (string[])currentRow["Roles"];
                    string[] groups = currentRow["Group"] as string[] ?? Convert.ToString(currentRow["Group"]).Split(';');

                    // An empty array, or a first role that is empty, as a blank CSV cell produces,
                    // means the default roles are used.
                    if (roles.Length == 0 || string.IsNullOrEmpty(roles[0]))
                        roles = defaultRoles;

                    Hashtable profileProperties = new Hashtable
                    {
                        { "PrimaryOrganisationId", organisationId},
                    };

                    // Add Student ID if exists in the csv data set.
                    if (dsValidRecords.Columns.Contains("UniversityUsername"))
                        profileProperties.Add("StudentID", currentRow["UniversityUsername"]);
                    else if (dsValidRecords.Columns.Contains("StudentID"))
                        profileProperties.Add("StudentID", currentRow["StudentID"]);

                    // UniqueId must be a column of the table, because reading a missing column
                    // throws before any account is created for that row.
                    profileProperties.Add("UniqueIdentifier", uniqueId);

                    MembershipCreateStatus status;
                    string rawPw;

                    // Utility.Create returns a generated password in rawPw, which is used below as
                    // the old password when a CSV password replaces it.
                    GenericProfile gp = Utility.Create(firstName, lastName, email, roles, profileProperties, out status, out rawPw);
                    if (status != MembershipCreateStatus.Success)
                        throw new MembershipCreateUserException(status);

                    currentRow["UserID"] = gp.UserId;
                    currentRow["UserName"] = gp.UserName;

                    // For example, a row with Password "secret12" gets the generated password
                    // changed to "secret12", and that value is what the email reports.
                    if (pw != string.Empty)
                    {
                        Membership.GetUser(gp.UserId).ChangePassword(rawPw, pw);
                        rawPw = pw;
                    }

                    // The row keeps whichever password now works, so the email loop can look it up
                    // by UserID.
                    currentRow["Password"] = rawPw;
                    Organisation.AddUserToOrganisation(gp.UserId, organisationId);
                    // Clearing the flag keeps a second call on the same table from creating this
                    // row again.
                    currentRow["new"] = false;

                    gp.Save();

                    createdProfiles.Add(gp);
                }

                // Send the email only if all went well.
                foreach (GenericProfile newProfile in createdProfiles)
                {
                    // The password is found again by UserID, and the GUID's string form is quoted
                    // for the DataTable filter syntax.
                    string newUserPw = Convert.ToString(dsValidRecords.Select("UserID = '" + newProfile.UserId + "'")[0]["Password"]);
                    // When EmailPasswordToUserOnSetup is "false", the mail goes to the system
                    // address instead of the new user.
                    string fromEmail = ConfigurationManager.AppSettings["SystemEmailAddress"];
                    string emailAddress = newProfile.Email;

                    // override email sending if it's not wanted.
                    if (ConfigurationManager.AppSettings["EmailPasswordToUserOnSetup"] == "false")
                        emailAddress = ConfigurationManager.AppSettings["SystemEmailAddress"];

                    // HttpContext.Current must exist, so this runs only inside a web request.
                    string hostname = HttpContext.Current.Request.Url.Host;

                    string emailBody = string.Format(EmailBodyString, hostname, newProfile.UserName, newUserPw);

                    // run in a thread to avoid slower performance.
                    EmailUtil.ThreadedSendMailMessage(fromEmail, emailAddress, "A user account has been created for you", emailBody);
                }
            }
            catch (Exception)
            {

                // Passing true to DeleteUser also removes the data related to each created
                // account, undoing the whole batch before the exception is rethrown.
                foreach (GenericProfile deleteProfile in createdProfiles)
                    Membership.DeleteUser(deleteProfile.UserName, true);

                throw;
            }
        }

        /// <summary>
        /// Takes a user datatable and creates the users within that datatable. Added sendEmail, and emailBody for message editing and possible disabling of send
        /// </summary>
        /// <param name="dsValidRecords">DataTable object</param>
        /// <param name="defaultRoles">string Array of default roles</param>
        public static void CreateUsersFromUserDataTable(ref DataTable dsValidRecords, string[] defaultRoles, string SystemName, bool sendEmail, string emailBody)
        {
            // Same flow as the overload above, with the email body and its sending chosen by the
            // caller. Without an OrgGroupId column, organisationId stays 0 and no
            // PrimaryOrganisationId property is set.
            List<GenericProfile> createdProfiles = new List<GenericProfile>();
            try
            {
                DataRow[] userRows = dsValidRecords.Select("new = true");

                foreach (DataRow currentRow in userRows)
                {
                    string pw = currentRow["Password"].ToString();
                    string firstName = currentRow["FirstName"].ToString();
                    string lastName = currentRow["LastName"].ToString();
                    string email = currentRow["Email"].ToString();
                    string uniqueId = currentRow["UniqueId"].ToString();
                    int organisationId = 0;
                    string[] roles = (string[])currentRow["Roles"];

                    if (roles.Length == 0 || string.IsNullOrEmpty(roles[0]))
                        roles = defaultRoles;

                    // The empty table is replaced when an organisation column exists, so
                    // UniqueIdentifier is always added to whichever table is in use.
                    Hashtable profileProperties = new Hashtable();
                    if (dsValidRecords.Columns.Contains("OrgGroupId"))
                    {
                        organisationId = (int)currentRow["OrgGroupId"];
                        profileProperties = new Hashtable
                        {
                            { "PrimaryOrganisationId", organisationId},
                        };
                    }

                    profileProperties.Add("UniqueIdentifier", uniqueId);

                    // Add Student ID if exists in the csv data set.
                    if (dsValidRecords.Columns.Contains("UniversityUsername"))
                        profileProperties.Add("StudentID", currentRow["UniversityUsername"]);
                    else if (dsValidRecords.Columns.Contains("StudentID"))
                        profileProperties.Add("StudentID", currentRow["StudentID"]);

                    MembershipCreateStatus status;
                    string rawPw;

                    // As above, failure status throws and the catch block deletes the accounts
                    // already made in this call.
                    GenericProfile gp = Utility.Create(firstName, lastName, email, roles, profileProperties, out status, out rawPw);
                    if (status != MembershipCreateStatus.Success)
                        throw new MembershipCreateUserException(status);

                    currentRow["UserID"] = gp.UserId;
                    currentRow["UserName"] = gp.UserName;

                    if (pw != string.Empty)
                    {
                        Membership.GetUser(gp.UserId).ChangePassword(rawPw, pw);
                        rawPw = pw;
                    }

                    currentRow["Password"] = rawPw;
                    Organisation.AddUserToOrganisation(gp.UserId, organisationId);
                    currentRow["new"] = false;

                    gp.Save();

                    createdProfiles.Add(gp);
                }

                // Send the email only if all went well.
                foreach (GenericProfile newProfile in createdProfiles)
                {
                    string newUserPw = Convert.ToString(dsValidRecords.Select("UserID = '" + newProfile.UserId + "'")[0]["Password"]);
                    string fromEmail = ConfigurationManager.AppSettings["SystemEmailAddress"];
                    string emailAddress = newProfile.Email;

                    // override email sending if it's not wanted.
                    if ((ConfigurationManager.AppSettings["EmailPasswordToUserOnSetup"] == "false") && !sendEmail)
                        emailAddress = ConfigurationManager.AppSettings["SystemEmailAddress"];

                    string hostname = HttpContext.Current.Request.Url.Host;

                    // The caller's template gets {0} as the user's full name, {1} the user name
                    // and {2} the password, and nothing is sent when sendEmail is false.
                    string formattedEmailBody = string.Format(emailBody, newProfile.FullName, newProfile.UserName, newUserPw);

                    // run in a thread to avoid slower performance.
                    if (sendEmail)
                        EmailUtil.ThreadedSendMailMessage(fromEmail, emailAddress, "A user account has been created for you", formattedEmailBody);
                }
            }
            catch (Exception)
            {

                // The same rollback as the first overload, covering failures during both the
                // creation loop and the email loop.
                foreach (GenericProfile deleteProfile in createdProfiles)
                    Membership.DeleteUser(deleteProfile.UserName, true);

                throw;
            }
        }

        /// <summary>
        /// Ensure that the password is not in violation of any server rules. This can
        /// add time to the import process, so only run once.
        /// 
        /// Currently only checks for too short a password.
        /// </summary>
        /// <param name="dsUserRecords"></param>
        /// <exception cref="System.Web.Security.MembershipPasswordException">Thrown when
        /// a password is invalid.</exception>
        public static void ValidateUserDataTable(DataTable dsUserRecords)
        {
            SYNEMEX.Web.Utility.WriteTraceMessage("Import-ValidateUserDataTable", "Starting data validation");

            foreach (DataRow dataRow in dsUserRecords.Rows)
            {
                // DBNull and empty passwords are skipped, since those rows keep the generated
                // password.
                if (dataRow["Password"].GetType() != typeof(DBNull) && (string)dataRow["Password"] != string.Empty)
                {
                    // The first password shorter than the provider's minimum throws, so one short
                    // password stops the whole table.
                    if (((string)dataRow["Password"]).Length < Membership.MinRequiredPasswordLength)
                    {
                        throw new MembershipPasswordException("Password " + (string)dataRow["Password"] +
                                " is shorter than minimum length of " + Membership.MinRequiredPasswordLength);
                    }
                }
            }

            SYNEMEX.Web.Utility.WriteTraceMessage("Import-ValidateUserDataTable", "Finished data validation");
        }

        /// <summary>
        /// Builds one row per user of the current application, with a UserId column and one column
        /// per property name holding that property's PropertyValueString. Each name becomes both a
        /// table alias and a column name, and users without a property get NULL there. For example,
        /// "Email" produces "Email.PropertyValueString AS Email" and a join on "Email.PropertyName
        /// = N'Email'".
        /// </summary>
        private static DataTable GetCurrentProfileData(IEnumerable<string> profileProperties)
        {
            DataTable dataTable = new DataTable();

            using (DbCommand cmd = DB.GetFactory().CreateCommand())
            {
                StringBuilder sql = new StringBuilder();
                StringBuilder columnSelect = new StringBuilder();
                StringBuilder tableSelect = new StringBuilder();

                foreach (string profilePropertyName in profileProperties)
                {
                    // The leading comma follows aspnet_Users.UserId in the SELECT list.
                    columnSelect.Append(string.Format(System.Globalization.CultureInfo.InvariantCulture, @",
                {0}.PropertyValueString AS {0}
                ", profilePropertyName));

                    // A LEFT OUTER JOIN keeps users who lack the property instead of dropping
                    // them.
                    tableSelect.Append(string.Format(System.Globalization.CultureInfo.InvariantCulture, @"
                LEFT OUTER JOIN aspnet_Profile AS {0}
                ON aspnet_Users.UserId = {0}.UserId AND {0}.PropertyName = N'{0}'
                ", profilePropertyName));
                }

                sql.Append(string.Format(System.Globalization.CultureInfo.InvariantCulture, @"
SELECT
	aspnet_Users.UserId {0}
FROM
	aspnet_Applications
INNER JOIN
	aspnet_Users ON aspnet_Applications.ApplicationId = aspnet_Users.ApplicationId {1}
WHERE
	(aspnet_Applications.ApplicationName = @ApplicationName)", columnSelect, tableSelect));

                cmd.CommandText = sql.ToString();
                // The application name is lowercased before it is matched in the WHERE clause.
                cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ApplicationName",
                    System.Data.SqlDbType.NVarChar, 256) { Value = Membership.ApplicationName.ToLower() });

                using (DbConnection c = new System.Data.SqlClient.SqlConnection(DB.GetConnectionString()))
                {
                    cmd.Connection = c;
                    c.Open();

                    // CloseConnection closes the connection once the reader is disposed.
                    using (IDataReader dataReader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        if (dataReader != null)
                            dataTable.Load(dataReader);
                    }
                }
            }

            // The name has no effect on matching, which reads columns by name only.
            dataTable.TableName = "profile";

            return dataTable;
        }

        /// <summary>
        /// Builds a DataTable filter from paired keys and values. For example, keys Email,
        /// FirstName, LastName with values "a@b", "Ann", "O'Neil" give "Email = 'a@b' AND FirstName
        /// = 'Ann' AND LastName = 'O''Neil'". Doubling the quote keeps apostrophes inside the
        /// literal. Each matched row becomes a GenericProfile loaded by its UserId.
        /// </summary>
        private static List<GenericProfile> ReturnUsersFromProfileData(DataTable existingData, List<string> keys, List<string> values)
        {
            List<GenericProfile> users = new List<GenericProfile>();

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < keys.Count; i++)
            {
                sb.Append(string.Format("{0} = '{1}' AND ", keys[i], values[i].Replace("'", "''")));
            }
            string whereClause = sb.ToString();

            // Cutting the last four characters removes the trailing "AND ", leaving only a
            // harmless space at the end.
            whereClause = whereClause.Substring(0, whereClause.Length - 4);
            // The filter compares exact strings against the snapshot; NULL profile values never
            // match.
            DataRow[] results = existingData.Select(whereClause);

            foreach (DataRow currentRow in results)
            {
                users.Add(new GenericProfile((Guid)currentRow["UserId"]));
            }

            return users;
        }

        /// <summary>
        /// Performs a left outer join. Each row of the first table is repeated once per matching
        /// row of the second table, with the second table's values appended. A row with no match is
        /// kept with only its own values, and the remaining columns stay null.
        /// </summary>
        public static DataTable Join(DataTable firstTable, DataTable secondTable, DataColumn[] firstTableJoinColumns, DataColumn[] secondTableJoinColumns)
        {
            // Create a new DataTable to hold the results
            DataTable joinedDataTable = new DataTable();

            // The tables are copied because a DataRelation needs both tables in one DataSet, and
            // the originals already belong to another DataSet.
            using (DataSet tempDataSet = new DataSet())
            {
                // Add tables to an internal dataset
                tempDataSet.Tables.AddRange(new DataTable[] { firstTable.Copy(), secondTable.Copy() });

                // The join columns are found again by name in the copies, since the caller's
                // DataColumn objects belong to the original tables.
                DataColumn[] parentColumns = new DataColumn[firstTableJoinColumns.Length];
                for (int i = 0; i < parentColumns.Length; i++)
                {
                    parentColumns[i] = tempDataSet.Tables[0].Columns[firstTableJoinColumns[i].ColumnName];
                }

                DataColumn[] childColumns = new DataColumn[secondTableJoinColumns.Length];
                for (int i = 0; i < childColumns.Length; i++)
                {
                    childColumns[i] = tempDataSet.Tables[1].Columns[secondTableJoinColumns[i].ColumnName];
                }

                // Passing false for constraints means the parent columns need not be unique and
                // the child values need not exist in the parent.
                DataRelation relation = new DataRelation(string.Empty, parentColumns, childColumns, false);
                tempDataSet.Relations.Add(relation);

                // Create columns for joinedDataTable

                for (int i = 0; i < firstTable.Columns.Count; i++)
                {
                    // Column types are kept, so joined values load without conversion.
                    joinedDataTable.Columns.Add(firstTable.Columns[i].ColumnName, firstTable.Columns[i].DataType);
                }

                for (int i = 0; i < secondTable.Columns.Count; i++)
                {
                    if (!joinedDataTable.Columns.Contains(secondTable.Columns[i].ColumnName))
                    {
                        joinedDataTable.Columns.Add(secondTable.Columns[i].ColumnName, secondTable.Columns[i].DataType);
                    }
                    else
                    {
                        // A name clash gets a suffix with the column's position, so a second
                        // "user_Id" at index 0 becomes "user_Id_Second0".
                        joinedDataTable.Columns.Add(secondTable.Columns[i].ColumnName + "_Second" + i, secondTable.Columns[i].DataType);
                    }
                }


                // Load data
                joinedDataTable.BeginLoadData();

                foreach (DataRow parentRow in tempDataSet.Tables[0].Rows)
                {
                    // GetChildRows matches rows through the relation, so the join costs one lookup
                    // per parent row.
                    DataRow[] childRows = parentRow.GetChildRows(relation);
                    if (childRows != null && childRows.Length > 0)
                    {
                        object[] parentArray = parentRow.ItemArray;

                        foreach (DataRow childRow in childRows)
                        {
                            object[] childArray = childRow.ItemArray;
                            object[] joinedArray = new object[parentArray.Length + childArray.Length];
                            Array.Copy(parentArray, 0, joinedArray, 0, parentArray.Length);
                            Array.Copy(childArray, 0, joinedArray, parentArray.Length, childArray.Length);
                            // The joined table has no primary key, so LoadDataRow always adds a
                            // new row, and passing true marks it Unchanged.
                            joinedDataTable.LoadDataRow(joinedArray, true);
                        }
                    }
                    else
                    {
                        // An unmatched parent row keeps its values, and every column taken from
                        // the second table stays null.
                        object[] parentArray = parentRow.ItemArray;
                        object[] joinedArray = new object[parentArray.Length];
                        Array.Copy(parentArray, 0, joinedArray, 0, parentArray.Length);
                        joinedDataTable.LoadDataRow(joinedArray, true);
                    }
                }

                joinedDataTable.EndLoadData();
            }

            return joinedDataTable;
        }

        #region Old CSV methods (Obsolete)
        /// <summary>
        /// Builds two parallel tables: "Profile" with the standard account columns and
        /// "extraOptions" with every other header. Row i of one always pairs with row i of the
        /// other, which CommitCSVData relies on. Rows are matched against existing users as in
        /// CreateUserDataTableFromCSV, but more than one match is simply treated as new.
        /// </summary>
        [Obsolete("Obsolete, use static method CreateUserDataSetFromCSV instead")]
        public DataSet ParseCSV(StreamReader importCsvReader, int organisationId)
        {
            HttpContext.Current.Trace.Write("Start ParseCSV");
            try
            {
                Boolean blOrgGroup = true;

                DataTable dtStandard = new DataTable("Profile");
                dtStandard.Columns.Add(new DataColumn("UserID", typeof(Guid)));
                dtStandard.Columns.Add(new DataColumn("new", typeof(Boolean)));
                AddColumn(dtStandard, "UserName");
                AddColumn(dtStandard, "Password");
                AddColumn(dtStandard, "FirstName");
                AddColumn(dtStandard, "LastName");
                AddColumn(dtStandard, "Email");
                dtStandard.Columns.Add(new DataColumn("OrgGroupId", typeof(int)));
                dtStandard.Columns.Add(new DataColumn("Roles", typeof(String[])));

                DataTable dtOptions = new DataTable("extraOptions");

                String csvLine = importCsvReader.ReadLine();
                // Headers are split on commas and trimmed, so " Email" and "Email" name the same
                // column.
                String[] headers = csvLine.Split(",".ToCharArray());
                for (int i = 0; i < headers.Length; i++)
                {
                    headers[i] = headers[i].Trim();
                    switch (headers[i])
                    {
                        // When the file supplies its own organisation column, rows keep that value
                        // instead of getting organisationId.
                        case "OrgGroupID":
                            blOrgGroup = false;
                            break;
                    }
                    if (!dtStandard.Columns.Contains(headers[i]))
                    {
                        AddColumn(dtOptions, headers[i]);
                    }
                }

                // A file with only a header line adds no tables to ImportData.
                if (!importCsvReader.EndOfStream)
                {
                    List<String> searchKeys = new List<String>() { "Email", "FirstName", "LastName" };
                    DataTable profileData = GetCurrentProfileData(searchKeys);

                    while (!importCsvReader.EndOfStream)
                    {
                        HttpContext.Current.Trace.Write("Start ParseCSV user");
                        DataRow newStandardRow = dtStandard.NewRow();
                        DataRow newOptionsRow = dtOptions.NewRow();
                        // A data line with fewer fields than headers throws
                        // IndexOutOfRangeException here, and the finally block still closes the
                        // reader.
                        String[] values = importCsvReader.ReadLine().Split(",".ToCharArray());
                        for (int i = 0; i < headers.Length; i++)
                        {
                            if (dtStandard.Columns.Contains(headers[i]))
                            {
                                if (headers[i] == "Roles")
                                {
                                    // Roles are split on semicolons without trimming, while every
                                    // other value is trimmed.
                                    newStandardRow[headers[i]] = values[i].Split(";".ToCharArray());
                                }
                                else
                                {
                                    newStandardRow[headers[i]] = values[i].Trim();
                                }
                            }
                            else
                            {
                                newOptionsRow[headers[i]] = values[i].Trim();
                            }
                        }
                        if (blOrgGroup)
                            newStandardRow["OrgGroupId"] = organisationId.ToString(System.Globalization.CultureInfo.InvariantCulture);

                        List<String> searchValues = new List<String>() { newStandardRow["Email"].ToString(), newStandardRow["FirstName"].ToString(), newStandardRow["LastName"].ToString() };

                        List<GenericProfile> users = ReturnUsersFromProfileData(profileData, searchKeys, searchValues);

                        if (users.Count == 1)
                        {
                            newStandardRow["new"] = false;
                            newStandardRow["UserID"] = users[0].UserId;
                            newStandardRow["UserName"] = users[0].UserName;
                            newStandardRow["OrgGroupId"] = users[0].PrimaryOrganisationId;
                            newStandardRow["Roles"] = System.Web.Security.Roles.GetRolesForUser(users[0].UserName);
                            if (Membership.EnablePasswordRetrieval)
                                newStandardRow["Password"] = Membership.GetUser(users[0].UserName).GetPassword();
                            else
                                newStandardRow["Password"] = string.Empty;
                        }
                        else
                            newStandardRow["new"] = true;

                        // Both rows are added on every pass, even when the options row is empty,
                        // to keep the two tables' row indexes aligned.
                        dtStandard.Rows.Add(newStandardRow);
                        dtOptions.Rows.Add(newOptionsRow);
                        HttpContext.Current.Trace.Write("End ParseCSV user");
                    }

                    ImportData.Tables.Add(dtStandard);
                    ImportData.Tables.Add(dtOptions);
                }

                HttpContext.Current.Trace.Write("End ParseCSV");

                return ImportData;
            }
            finally
            {
                importCsvReader.Close();
            }
        }

        [Obsolete("Obsolete, use static method CreateUserDataSetFromCSV instead")]
        public DataSet ParseCSV(string importCsvPath, int organisationId)
        {
            // File.OpenText opens the file as UTF-8 text, and the called overload closes the
            // reader.
            StreamReader importCsvReader = File.OpenText(importCsvPath);
            return ParseCSV(importCsvReader, organisationId);
        }

        /// <summary>
        /// Creates only the rows marked new, one at a time with no rollback, and emails each
        /// password as it goes. Every column of the second table becomes a profile property read
        /// from the same row index, with "UniversityUsername" stored as "StudentID". Existing rows
        /// are left untouched.
        /// </summary>
        [Obsolete("Obsolete, use static method CreateUsersFromUserDataTable instead")]
        public void CommitCSVData(ref DataSet dsValidRecords, string[] defaultRoles)
        {
            for (int i = 0; i < dsValidRecords.Tables[0].Rows.Count; i++)
            {
                DataRow newUserRow = dsValidRecords.Tables[0].Rows[i];

                string pw = newUserRow["Password"].ToString();
                string firstName = newUserRow["FirstName"].ToString();
                string lastName = newUserRow["LastName"].ToString();
                string email = newUserRow["Email"].ToString();
                int organisationId = (int)newUserRow["OrgGroupId"];
                string[] roles = (string[])newUserRow["Roles"];
                bool isNew = Convert.ToBoolean(newUserRow["new"]);

                if (roles.Length == 0 || string.IsNullOrEmpty(roles[0]))
                    roles = defaultRoles;

                if (isNew)
                {
                    Hashtable profileProperties = new Hashtable
                    {
                        { "PrimaryOrganisationId", organisationId},
                    };

                    for (int j = 0; j < dsValidRecords.Tables[1].Columns.Count; j++)
                    {
                        profileProperties.Add(dsValidRecords.Tables[1].Columns[j].ColumnName == "UniversityUsername" ? "StudentID" : dsValidRecords.Tables[1].Columns[j].ColumnName, dsValidRecords.Tables[1].Rows[i][j]);
                    }

                    MembershipCreateStatus status;
                    string rawPassword;

                    GenericProfile gp = Utility.Create(firstName, lastName, email, roles, profileProperties, out status, out rawPassword);
                    if (status != MembershipCreateStatus.Success)
                        throw new MembershipCreateUserException(status);

                    newUserRow["UserID"] = gp.UserId;
                    newUserRow["UserName"] = gp.UserName;

                    // A supplied password replaces the generated one, and the row and the email
                    // then report the supplied value.
                    if (pw != string.Empty)
                    {
                        Membership.GetUser(gp.UserId).ChangePassword(rawPassword, pw);
                        rawPassword = pw;
                    }

                    newUserRow["Password"] = rawPassword;
                    Organisation.AddUserToOrganisation(gp.UserId, organisationId);

                    // now send the email
                    string fromEmail = ConfigurationManager.AppSettings["SystemEmailAddress"];
                    // The same EmailPasswordToUserOnSetup setting as elsewhere sends the mail to
                    // the system address instead when it is "false".
                    string emailAddress = gp.Email;

                    // override email sending if it's not wanted.
                    if (ConfigurationManager.AppSettings["EmailPasswordToUserOnSetup"] == "false")
                        emailAddress = ConfigurationManager.AppSettings["SystemEmailAddress"];

                    string hostname = HttpContext.Current.Request.Url.Host;

                    string emailBody = @"Dear Multi-Port user,

An account has been created for you on Multi-Port (" + hostname + "). Your login details are:" + @"

Username: " + gp.UserName + @"
Password: " + rawPassword + @"

As a Multi-Port user you should be receiving (or already have received) training on the use of the assessment tools and the Multi-Port suite. 

If you have any questions regarding this then please contact your Tutor (if you are a student) or your Multi-Port administrator (if you are a member of staff). 

You can find support material, documentation and more information on Multi-Port on the website.

Best wishes,

Multi-Port team";

                    // run in a thread to avoid slower performance

                    EmailUtil.ThreadedSendMailMessage(fromEmail, emailAddress, "A user account has been created for you", emailBody);
                    // The profile is saved after the email is queued, so a Save failure leaves an
                    // account whose email has already gone out.
                    gp.Save();
                }
            }
        }
        #endregion
        #region Utilities
        /// <summary>
        /// Adds a string column only when the name is not already present, so repeated calls with
        /// the same name are harmless.
        /// </summary>
        public void AddColumn(DataTable dtTable, String columnName)
        {
            if (!dtTable.Columns.Contains(columnName))
            {
                dtTable.Columns.Add(new DataColumn(columnName, typeof(String)));
            }
        }
        #endregion
        #endregion
    }
}
