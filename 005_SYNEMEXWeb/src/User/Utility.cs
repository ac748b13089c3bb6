/*
 * Wraps ASP.NET Membership, Roles and the profile provider in static helpers for creating,
 * validating, finding and deleting users, reading and writing profile properties, and managing
 * each user's upload folder and profile image. User creation runs through a chain of Create
 * overloads. A seed name is built from the first and last names and made unique against
 * Membership. The account, profile, roles and an audit record are then written in that order.
 * Several lookups load every user through GetUsers and filter in memory, so their cost grows with
 * the user count. Most file helpers map virtual paths through HttpContext.Current and so need a
 * live request.
 */
using System;
using System.Web.Security;
using System.Web.Profile;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Configuration;
using SYNEMEX.Utility;
using SYNEMEX.ImageManipulation;
using SYNEMEX.Web.Audit;
using SYNEMEX.Web.Security;
using SYNEMEX.Web.User.Data;
using System.Data.SqlClient;
using System.Data;
using System.Web.Configuration;

namespace SYNEMEX.Web.User
{
    /// <summary>
    /// Mostly static helpers, plus an explicit IUtility member that forwards to the static
    /// IsUserInRole overload.
    /// </summary>
    public class Utility : IUtility
    {
        /// <summary>
        /// Callback used by CreateUniqueProfileProperty to produce candidate values; it is called
        /// again for each value that is already taken.
        /// </summary>
        public delegate String GenerateProfilePropertyValue();

        public static bool ChangePassword(Guid userId, String newPassword)
        {
            // Membership's ChangePassword needs the current password, so the password is first
            // reset to get a known value and then changed from that value to newPassword. Each
            // step calls GetUser separately.
            string resetPassword = Membership.GetUser(userId).ResetPassword();
            return Membership.GetUser(userId).ChangePassword(resetPassword, newPassword);
        }

        /// <summary>
        /// Marked obsolete as an error, so any call fails to compile; the body only delegates to
        /// UserData.
        /// </summary>
        [Obsolete("No this isn't the right way to do this", true)]
        public static void ChangeUsername(Guid userId, String newUsername)
        {
            UserData udata = new UserData();
            udata.ChangeUserName(userId, newUsername);
        }

        public static Boolean IsUserNameTaken(string userName)
        {
            // Any user returned by FindUsersByName counts as taken.
            return Membership.FindUsersByName(userName).Count > 0;
        }

        public static Boolean UserExists(string username)
        {
            // Same check as IsUserNameTaken: any Membership match means the user exists.
            return Membership.FindUsersByName(username).Count > 0;
        }

        public static Boolean UserExistsForNLH(string username)
        {
            // Checks the name through UserData instead of the Membership provider.
            UserData udata = new UserData();
            return udata.IsUserNameTaken(username);
        }

        /// <summary>
        /// This stub and GetUserId below are compile-time errors if called; their empty return
        /// values exist only to satisfy the signatures.
        /// </summary>
        [Obsolete("Use System.Web.Security.Membership object instead", true)]
        public static string GetUserName(Guid userId) { return string.Empty; }

        [Obsolete("Use Membership object instead", true)]
        public static Guid GetUserId(string userName) { return Guid.Empty; }

        public static Guid GetCurrentUserId()
        {
            Guid userId = Guid.Empty;
            // The profile's UserName is looked up in Membership. A null name or an unknown user
            // leaves Guid.Empty as the result.
            MembershipUser user = HttpContext.Current.Profile.UserName != null ? Membership.GetUser(HttpContext.Current.Profile.UserName) : null;
            if (user != null)
            {
                // The cast requires the membership provider to key users by Guid.
                userId = (Guid)user.ProviderUserKey;
            }
            return userId;
        }

        public static Guid GetCurrentUserIdForNES()
        {
            // Resolves the current profile's user name through UserData rather than Membership.
            string userName = HttpContext.Current.Profile.UserName;
            UserData udata = new UserData();
            return udata.GetUserId(userName);
        }

        public static List<GenericProfile> GetUsersForNES()
        {
            UserData udata = new UserData();
            return udata.GetUsers();
        }

        public static List<GenericProfile> GetUsers()
        {
            List<GenericProfile> profiles = new List<GenericProfile>();
            // Builds one GenericProfile per membership user from its Guid key, in the order
            // Membership.GetAllUsers returns them; unapproved users are included.
            foreach (MembershipUser user in Membership.GetAllUsers())
            {
                profiles.Add(new GenericProfile((Guid)user.ProviderUserKey));
            }
            return profiles;
        }

        public static List<GenericProfile> GetApprovedUsers()
        {
            List<GenericProfile> profiles = new List<GenericProfile>();
            foreach (MembershipUser user in Membership.GetAllUsers())
            {
                // Unapproved users are skipped, and the remaining list is sorted with
                // GenericProfile.CompareNames before it is returned.
                if (user.IsApproved)
                {
                    profiles.Add(new GenericProfile((Guid)user.ProviderUserKey));
                }
            }
            profiles.Sort(GenericProfile.CompareNames);
            return profiles;
        }

        public static string CreatePassword()
        {
            // When the provider requires non-alphanumeric characters, Membership.GeneratePassword
            // is called with the minimum length and count, e.g. (7, 1). Otherwise
            // StringUtil.RandomString supplies a string of the minimum length. Both results are
            // lowercased.
            if (Membership.MinRequiredNonAlphanumericCharacters > 0)
            {
                return Membership.GeneratePassword(Membership.MinRequiredPasswordLength, Membership.MinRequiredNonAlphanumericCharacters).ToLower();
            }
            else
            {
                return StringUtil.RandomString(Membership.MinRequiredPasswordLength).ToLower();
            }
        }

        public static string GetPassword(string username)
        {
            string password;
            // Unknown names throw AuthenticationInvalidUserNameException before the provider is
            // asked. The provider must be able to return stored passwords, and an empty string is
            // passed as the password answer.
            if (UserExists(username))
            {
                password = Membership.Provider.GetPassword(username, "");
            }
            else
            {
                throw new AuthenticationInvalidUserNameException();
            }

            return password;
        }

        /// <summary>
        /// Never returns false. Each failure has its own exception, checked in the order unknown
        /// user, not approved, locked out, wrong password. Because the approval and lock checks
        /// come before ValidateUser, a correct password on a locked account still throws the
        /// locked-out exception.
        /// </summary>
        public static Boolean Validate(string username, string password)
        {
            MembershipUser memUser = Membership.GetUser(username);

            if (memUser == null)
            {
                throw new AuthenticationInvalidUserNameException();
            }
            if (!memUser.IsApproved)
            {
                throw new AuthenticationAccountNotApprovedException();
            }
            if (memUser.IsLockedOut)
            {
                throw new AuthenticationAccountLockedOutException();
            }
            if (Membership.Provider.ValidateUser(username, password))
            {
                return true;
            }
            else
            {
                throw new AuthenticationInvalidPasswordException();
            }
        }

        static string CreateSeedUserName(string firstName, string lastName)
        {
            // Every character outside the regex's allowed set is removed from both names before
            // the seed is built.
            System.Text.RegularExpressions.Regex nameRegex = new System.Text.RegularExpressions.Regex("[^A-ÿ0-9\\!'\\,\\\"\\@\\;\\+\\-.\\s-'\\/\\u00c0-\\u017f]");
            firstName = nameRegex.Replace(firstName, string.Empty);
            lastName = nameRegex.Replace(lastName, string.Empty);

            if (firstName.Length > 0)
            {
                // The seed is the first remaining character of the first name followed by the
                // whole cleaned last name, e.g. "ab" and "cd" give "acd".
                firstName = firstName[0].ToString();//firstname becomes first character of firstname
            }

            string userName = firstName + lastName;

            // If both names are empty after cleaning, null is returned, and the Create overload
            // turns that into InvalidUserName.
            if (userName.Equals(string.Empty))
            {
                return null;
            }

            // Truncating to 250 keeps the name plus a short numeric suffix from CreateUserName
            // within 256 characters.
            if (userName.Length > 250) //can't be longer than 256
            {
                userName = userName.Substring(0, 250);
            }

            return userName;
        }

        public static GenericProfile Create(string firstName, string lastName, string email, out MembershipCreateStatus status, out string password)
        {
            // The short overloads default roles to an empty array and profile data to an empty
            // Hashtable, so the full overload never receives null for either.
            Hashtable profileData = new Hashtable();
            string[] roles = new string[0];
            return Create(firstName, lastName, email, roles, profileData, out status, out password);
        }

        public static GenericProfile Create(string firstName, string lastName, string email, Hashtable profileData, out MembershipCreateStatus status, out string password)
        {
            string[] roles = new string[0];
            return Create(firstName, lastName, email, roles, profileData, out status, out password);
        }

        public static GenericProfile Create(string firstName, string lastName, string email, string[] roles, Hashtable profileData, out MembershipCreateStatus status, out string password)
        {
            string userName = CreateSeedUserName(firstName, lastName);
            if (userName == null)
            {
                status = MembershipCreateStatus.InvalidUserName;
                password = null;
                return null;
            }
            // The seed is made unique before the account is created, so two users who produce the
            // same seed get e.g. acd and acd1.
            userName = CreateUserName(userName);
            return Create(userName, firstName, lastName, email, roles, profileData, out status, out password);
        }

        public static GenericProfile Create(string userName, string firstName, string lastName, string email, string[] roles, Hashtable profileData, out MembershipCreateStatus status, out string password)
        {
            // A fresh password is generated and returned through the out parameter so the caller
            // can deliver it. The account is created approved, with no question or answer.
            password = CreatePassword();
            Membership.CreateUser(userName, password, email, null, null, true, out status);
            // Profile, roles and audit are written only on success. Any other status returns null,
            // with the status and generated password still set.
            if (status == MembershipCreateStatus.Success)
            {
                GenericProfile profile = (GenericProfile)GenericProfile.Create(userName);

                // set mandatory data
                profile.FirstName = firstName;
                profile.LastName = lastName;
                profile.Email = email;

                // Each key must be a string naming a profile property. These values are applied
                // after FirstName, LastName and Email, so a same-named entry overwrites them.
                foreach (String key in profileData.Keys)
                {
                    profile.SetPropertyValue(key, profileData[key]);
                }

                // The profile is saved before roles are added, so a failure in AddUserToRoles
                // leaves the account and profile in place.
                profile.Save();

                if (roles.Length > 0)
                {
                    Roles.AddUserToRoles(userName, roles);
                }

                // The audit entry records all the inputs together with the new user's id.
                AuditManager.Record(new object[] { profile.UserId, firstName, lastName, email, roles, profileData });

                return profile;
            } return null;
        }

        /// <summary>
        /// Delete user.
        /// </summary>
        /// <param name="userId">user id</param>
        public static void Delete(Guid userId)
        {
            // The audit is recorded before anything is deleted, so it is written even if a later
            // step throws.
            AuditManager.Record(new object[] { userId });

            UserData udata = new UserData();
            udata.DeleteSignInDetails(userId);

            // The id must be known to Membership because user.UserName is read without a check.
            // Passing true also deletes the user's related data in Membership.
            MembershipUser user = Membership.GetUser(userId);
            Membership.DeleteUser(user.UserName, true);
            DeleteUsersUploadDir(userId);
        }

        private static void DeleteUsersUploadDir(Guid userId)
        {
            // Without an HTTP context no path can be mapped, so the folder is left in place.
            if (HttpContext.Current == null)
            {
                return;
            }
            string uploadDir = HttpContext.Current.Server.MapPath(GetUserUploadPath(userId));
            DirectoryInfo di = new DirectoryInfo(uploadDir);
            if (di.Exists)
            {
                // A recursive delete removes the folder together with all its files and
                // subfolders.
                di.Delete(true);
            }
        }


        /// <summary>
        /// returns an a list of profiles with the given properties
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        /// <returns></returns>
        public static List<GenericProfile> GetUsersByProfileProperty(string propertyName, string propertyValue)
        {
            // Same search as GetProfilesByProfileProperty under another name.
            return GetProfilesByProfileProperty(propertyName, propertyValue);
        }

        /// <summary>
        /// returns an a list of profiles with the given properties
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        /// <returns></returns>
        public static List<GenericProfile> GetProfilesByProfileProperty(string propertyName, string propertyValue)
        {
            List<GenericProfile> profiles = new List<GenericProfile>();
            SettingsProperty property = new SettingsProperty(propertyName);
            // The search runs through the configured profile provider with an equality match. If
            // no provider is available, the list stays empty.
            ProfileProvider profileProvider = ProfileManager.Provider as ProfileProvider;

            if (profileProvider != null)
            {
                ProfileInfoCollection profileInfoCollection = profileProvider.FindUsersByPropertyValue(property, ProfileProvider.SearchOperator.Equals, propertyValue);

                // Each match is loaded again as a GenericProfile by user name.
                profiles.AddRange(profileInfoCollection.Cast<ProfileInfo>().Select(profileInfo => new GenericProfile(profileInfo.UserName)));
            }

            return profiles;
        }

        /// <summary>
        /// returns an a list of users with the properties matching the ones in the dictionary
        /// </summary>
        /// <param name="properties"></param>
        /// <returns></returns>
        public static List<GenericProfile> GetUsersByProfileProperty(List<KeyValuePair<string, string>> properties)
        {
            // Starts from every user and narrows the list once per pair, so only users matching
            // all pairs remain. For example, pairs (A, x) then (B, y) keep only users whose A is x
            // and whose B is y. Values are compared as strings via ToString, exactly and
            // case-sensitively. An empty pair list returns all users.
            List<GenericProfile> profiles = GetUsers();
            List<GenericProfile> resultsProfiles = new List<GenericProfile>();

            foreach (KeyValuePair<string, string> property in properties)
            {
                // Local copy captured by the lambda, so each filter uses its own pair.
                KeyValuePair<string, string> property1 = property;
                resultsProfiles.AddRange(profiles.FindAll(p => p.GetPropertyValue(property1.Key).ToString() == property1.Value));
                profiles = resultsProfiles;
                resultsProfiles = new List<GenericProfile>();
            }
            return profiles;
        }

        /// <summary>
        /// Returns a list of profiles with the FirstName and Surname values like the fullname parameter
        /// </summary>
        /// <param name="fullName"></param>
        /// <returns></returns>
        public static List<GenericProfile> GetUsersLikeName(String fullName)
        {
            List<GenericProfile> profiles = GetUsers();

            // Case-insensitive substring match on FullName; an empty fullName matches every user.
            return profiles.FindAll(p => p.FullName.ToLower().Contains(fullName.ToLower()));
        }

        public static object GetProfileProperty(Guid userId, string propertyName)
        {
            // Loads the profile by id and returns the stored value without conversion.
            GenericProfile profile = new GenericProfile(userId);
            var retVal = profile.GetPropertyValue(propertyName);
            return retVal;
        }
        public static object GetProfileProperty(string userName, string propertyName)
        {
            GenericProfile profile = new GenericProfile(userName);
            var retVal = profile.GetPropertyValue(propertyName);
            return retVal;
        }

        public static void SetProfileProperty(Guid userId, string propertyName, object propertyValue)
        {
            // Each call loads and saves the profile, so setting several properties this way saves
            // once per property.
            GenericProfile profile = new GenericProfile(userId);
            profile.SetPropertyValue(propertyName, propertyValue);
            profile.Save();
        }

        public static void SetProfileProperty(string userName, string propertyName, object propertyValue)
        {
            GenericProfile profile = new GenericProfile(userName);
            profile.SetPropertyValue(propertyName, propertyValue);
            profile.Save();
        }

        public static Boolean IsProfilePropertyValueUnique(String propertyName, String propertyValue)
        {
            // Scans every user's profile in memory. The value is unique only if no profile holds a
            // value whose string form equals propertyValue exactly.
            List<GenericProfile> profiles = GetUsers();
            return !profiles.Exists(p => p.GetPropertyValue(propertyName).ToString() == propertyValue);
        }

        public static Boolean IsProfilePropertyValueUniqueNSAPI(String propertyName, String propertyValue)
        {
            // Only profiles whose IsMember property equals "True" are checked, so values held by
            // non-members do not count as duplicates.
            List<GenericProfile> profiles = GetProfilesByProfileProperty("IsMember", "True");
            return !profiles.Exists(p => p.GetPropertyValue(propertyName).ToString() == propertyValue);
        }

        [Obsolete("This function has no value, it is asking if any of the properties appear in anyone elses profile", true)]
        public static Boolean IsProfilePropertyValueUnique(List<KeyValuePair<string, string>> properties)
        {
            // Compile-time error if called; always returns true.
            return true;
        }

        public static string CreateUniqueProfileProperty(String propertyName, GenerateProfilePropertyValue propertyValueDelegate)
        {
            // Keeps calling the delegate until it yields a value no profile holds. Each check
            // loads all users, and the loop has no upper bound.
            string newValue = propertyValueDelegate();

            while (!IsProfilePropertyValueUnique(propertyName, newValue))
            {
                newValue = propertyValueDelegate();
            }

            return newValue;
        }

        public static List<GenericProfile> SortUsersByName(List<GenericProfile> users)
        {
            // Sorts the given list in place and returns the same instance.
            users.Sort(GenericProfile.CompareNames);
            return users;
        }

        public static string GetProfileImagePath(Guid userId)
        {
            // The profile image always uses a fixed file name inside the user's upload folder.
            return (GetUserUploadPath(userId) + @"profileimage.jpg");
        }

        /// <summary>
        /// Saves a profileImage for a user based on user id.
        /// The width and height is available in the configuration file with the keys profileImageWidth
        /// and profileImageHeight
        /// </summary>
        /// <param name="userId">key for the user to save the image.</param>
        /// <param name="stream">Stream containing the image data.</param>
        public static void SaveProfileImage(Guid userId, Stream stream)
        {
            int? width = null;
            int? height = null;

            // The hash is taken from the incoming stream before resizing.
            string hash = SecurityUtil.GetMD5FileHash(stream);
            // A missing width or height setting stays null and is passed to ResizeImage as is; a
            // non-numeric setting makes int.Parse throw.
            if (ConfigurationManager.AppSettings["profileImageWidth"] != null)
            {
                width = int.Parse(ConfigurationManager.AppSettings["profileImageWidth"]);
            }
            if (ConfigurationManager.AppSettings["profileImageHeight"] != null)
            {
                height = int.Parse(ConfigurationManager.AppSettings["profileImageHeight"]);
            }

            byte[] resizedImage = ImageUtility.ResizeImage(stream, width, height);

            using (MemoryStream ms = new MemoryStream(resizedImage))
            {
                string path = System.Web.HttpContext.Current.Server.MapPath(GetProfileImagePath(userId));
                // The resized bytes are written to the mapped image path. The caller's stream is
                // closed here, so it cannot be reused afterwards.
                IOUtil.SaveFile(ms, path, true, true);
                stream.Close();
                ms.Close();
            }

            //set hash
            GenericProfile profile = new GenericProfile(userId);
            // The hash is stored in the profile only after the file has been written.
            profile.SetPropertyValue("ProfileImageHash", hash);
            profile.Save();

            return;
        }

        public static void SaveProfileImageForCurrentUser(Stream stream)
        {
            int? width = null;
            int? height = null;
            // Same steps as SaveProfileImage, except the profile comes from the current request
            // and its UserId chooses the path.
            GenericProfile profile = (GenericProfile)HttpContext.Current.Profile;
            string hash = SecurityUtil.GetMD5FileHash(stream);
            if (ConfigurationManager.AppSettings["profileImageWidth"] != null)
            {
                width = int.Parse(ConfigurationManager.AppSettings["profileImageWidth"]);
            }
            if (ConfigurationManager.AppSettings["profileImageHeight"] != null)
            {
                height = int.Parse(ConfigurationManager.AppSettings["profileImageHeight"]);
            }

            byte[] resizedImage = ImageUtility.ResizeImage(stream, width, height);

            using (MemoryStream ms = new MemoryStream(resizedImage))
            {
                string path = System.Web.HttpContext.Current.Server.MapPath(GetProfileImagePath(profile.UserId));
                IOUtil.SaveFile(ms, path, true, true);
                stream.Close();
                ms.Close();
            }

            //set hash
            profile.SetPropertyValue("ProfileImageHash", hash);
            profile.Save();

            return;
        }
        public static void DeleteProfileImage(Guid userId)
        {
            string path = System.Web.HttpContext.Current.Server.MapPath(GetProfileImagePath(userId));
            // File.Delete does nothing when the file is missing.
            File.Delete(path);
        }

        /// <summary>
        /// Get's the last login date for user
        /// </summary>
        /// <param name="userId">The user.</param>
        /// <param name="applicationName">Application Name, not used</param>
        /// <returns></returns>
        public static DateTime GetLastLoginDateForUser(Guid userId, String applicationName)
        {
            // An unknown id returns new DateTime(0), which equals DateTime.MinValue.
            // applicationName is never read.
            MembershipUser user = Membership.GetUser(userId);

            if (user == null)
            {
                return new DateTime(0);
            }

            return user.LastLoginDate;
        }

        public static string GetUserUploadPath(Guid userId)
        {
            // Doubled braces emit literal braces. A setting "~/up/" therefore gives
            // "~/up/user/{guid}/". The setting is joined directly, so it must end with a
            // separator.
            string path = string.Format(@"{0}user/{{{1}}}/", ConfigurationManager.AppSettings["defaultUploadDirectory"], userId);
            return path;
        }

        public static string GetLearningUserUploadPath(Guid userId)
        {
            // Same layout, but rooted at the defaultUserUploadDirectory setting.
            string path = string.Format(@"{0}user/{{{1}}}/", ConfigurationManager.AppSettings["defaultUserUploadDirectory"], userId);
            return path;
        }

        /// <summary>
        /// Save a stream to the file server associated with a user.
        /// </summary>
        /// <param name="userId">id of user</param>
        /// <param name="filename">filename to save stream as.</param>
        /// <param name="overwrite">Bool to say we can overwrite file.</param>
        /// <returns></returns>
        public static String SaveFile(Guid userId, Stream stream, string fileName, Boolean overwrite)
        {
            // GetFileName strips any directory part, so the file always lands directly inside the
            // user's folder.
            fileName = Path.GetFileName(fileName);
            string uploadPath = HttpContext.Current.Server.MapPath(GetUserUploadPath(userId));
            // When passportHolderUpload is exactly "true", the folder is built from fileServerPath
            // instead of a mapped virtual path, and this form has no trailing separator.
            if (ConfigurationManager.AppSettings["passportHolderUpload"] != null && ConfigurationManager.AppSettings["passportHolderUpload"] == "true")
            {
                uploadPath = ConfigurationManager.AppSettings["fileServerPath"] + "\\user\\{" + userId + "}";
            }

            return IOUtil.SaveFile(stream, uploadPath, fileName, overwrite, true);
        }

        /// <summary>
        /// Save a stream to the file server associated with a user.
        /// </summary>
        /// <param name="userId">id of user</param>
        /// <param name="filename">filename to save stream as.</param>
        /// <param name="overwrite">Bool to say we can overwrite file.</param>
        /// <returns></returns>
        public static String SaveUserFile(Guid userId, Stream stream, string fileName, Boolean overwrite)
        {
            fileName = Path.GetFileName(fileName);
            // Same steps as SaveFile, except the default folder comes from
            // GetLearningUserUploadPath.
            string uploadPath = HttpContext.Current.Server.MapPath(GetLearningUserUploadPath(userId));
            if (ConfigurationManager.AppSettings["passportHolderUpload"] != null && ConfigurationManager.AppSettings["passportHolderUpload"] == "true")
            {
                uploadPath = ConfigurationManager.AppSettings["fileServerPath"] + "\\user\\{" + userId + "}";
            }
            return IOUtil.SaveFile(stream, uploadPath, fileName, overwrite, true);
        }

        bool IUtility.IsUserInRole(Guid guid, string role)
        {
            // Explicit interface member that forwards to the static Guid overload.
            return IsUserInRole(guid, role);
        }

        public static Boolean IsUserInRole(Guid userId, string roleName)
        {

            // Roles works by user name, so the id is resolved first; an unknown id returns false
            // without asking Roles.
            MembershipUser user = System.Web.Security.Membership.GetUser(userId);
            if (user != null)
            {
                return Roles.IsUserInRole(user.UserName, roleName);
            }
            else
            {
                return false;
            }
        }

        public static Boolean IsUserInRole(string userName, string roleName)
        {
            return Roles.IsUserInRole(userName, roleName);
        }

        public static string[] GetRolesForUser(Guid userId)
        {
            // Resolves the id to a user name because Roles is keyed by name.
            MembershipUser user = Membership.GetUser(userId);
            return Roles.GetRolesForUser(user.UserName);
        }

        public static string[] GetRolesForUser(string userName)
        {
            return Roles.GetRolesForUser(userName);
        }

        [Obsolete("You shouldn't need access to the GUID for the Role, please access the roles by name", true)]
        public static Guid GetRoleId(string roleName, string applicationId)
        {
            return Guid.Empty;
        }

        public static string CreateUserName(string seedUserName)
        {
            int count = 0;
            string validatedUserName = seedUserName;

            // The first pass tests the seed unchanged and only moves count from 0 to 1; later
            // passes append the counter. For example, if acd and acd1 are taken, the trace is acd,
            // acd, acd1, acd2, and acd2 is returned.
            while (Membership.FindUsersByName(validatedUserName).Count > 0)
            {
                if (count > 0)
                {
                    validatedUserName = seedUserName + count;
                }
                count++;
            }

            return validatedUserName;
        }
    }
}
