/*
 * Extends the SQL membership provider with hand-written SQL against the standard aspnet_ tables.
 * It can lock a user, read back a stored password or security answer, and record sign-ins in
 * tbl_userSignIn. Each query is built with DB.CreateCommand and runs on the connection string name
 * that Initialize stores, so Initialize must run before any of these methods. Stored secrets take
 * one shared path: a read helper returns the encoded value, its format and its salt. Clear values
 * are then returned as they are, Hashed ones throw, and Encrypted ones are Base64-decoded,
 * decrypted by TransformUtility and stripped of their salt prefix.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Configuration.Provider;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Security;
using SYNEMEX;
using SYNEMEX.Data;
using SYNEMEX.Web.Security;

namespace SYNEMEX.Web {
    /// <summary>
    /// Membership provider whose encryption and decryption both go through TransformUtility, so
    /// values it writes and values it reads use the same transform.
    /// </summary>
    public class MembershipProvider : SqlMembershipProvider {
        /// <summary>
        /// Name of the appSettings entry that turns sign-in logging on; the comparison is exact, so
        /// only "true" enables it and "True" or "1" leave logging off.
        /// </summary>
        public const string LogUserSignInConfigKey = "LogUserSignIn";
        string _connectionStringName;

        public override void Initialize(string name, NameValueCollection config) {
            // Captured from the same configuration the base provider receives, so the custom SQL
            // in this class runs against the same named connection string.
            _connectionStringName = config["connectionStringName"];
            base.Initialize(name, config);
        }
        
        public void LockUser(string userName) {
			// Finds the user id by lowered user name within this application, then sets
			// IsLockedOut. If no membership row matches, @UserId stays NULL, the UPDATE compares
			// against NULL and matches no rows, so an unknown user is a silent no-op.
			var sql =
@"
-- get userid
DECLARE @UserId uniqueidentifier
SELECT @UserId = NULL
SELECT @UserId = u.UserId
FROM
	dbo.aspnet_Users u, dbo.aspnet_Applications a, dbo.aspnet_Membership m
WHERE
	LoweredUserName = LOWER(@UserName)
AND
	u.ApplicationId = a.ApplicationId
AND
	LOWER(@ApplicationName) = a.LoweredApplicationName
AND
	u.UserId = m.UserId

-- set islockedout flag
UPDATE
	aspnet_Membership
SET
	aspnet_Membership.IsLockedOut = 1
WHERE
	@UserId = aspnet_Membership.UserId
";
            using (var cmd = DB.CreateCommand(sql)) {
            	cmd.Parameters.Add(new SqlParameter("@UserName", SqlDbType.NVarChar, 256) { Value = userName });
                cmd.Parameters.Add(new SqlParameter("@ApplicationName", SqlDbType.NVarChar, 256) { Value = this.ApplicationName });

            	DB.ExecuteNonQuery(this._connectionStringName, cmd);
            }
        }

		/// <summary>
		/// Returns the decoded security answer, or null when the user has no row or no stored
		/// answer. The answer shares the row's password format and salt, so it is decoded exactly
		/// like a password.
		/// </summary>
		public string GetSecurityAnswer(string userName) {
			if (!this.EnablePasswordRetrieval) {
				throw new NotSupportedException("Security answer retrieval not supported");
			}
			string decodedSecurityAnswer = null;

			string encryptedSecurityAnswer;
			MembershipPasswordFormat passwordFormat;
			string passwordSalt;
			this.GetEncryptedSecurityAnswer(userName, out encryptedSecurityAnswer, out passwordFormat, out passwordSalt);
			if (encryptedSecurityAnswer == null) {
				return null;
			}
			switch (passwordFormat) {
				case MembershipPasswordFormat.Clear:
					return encryptedSecurityAnswer;

				case MembershipPasswordFormat.Hashed:
					throw new ProviderException("Hashed password cannot be decrypted");

				case MembershipPasswordFormat.Encrypted:
					decodedSecurityAnswer = DecodeSaltedValue(this.DecryptPassword(Convert.FromBase64String(encryptedSecurityAnswer)), passwordSalt);
					break;
			}
			// A stored format outside the three handled cases falls through the switch and returns
			// null.
			return decodedSecurityAnswer;
		}

		/// <summary>
		/// Retrieve a user's password without the use of a password answer, where question-and-answer
		/// is not required
		/// </summary>
		public string GetPassword(string userName) {
			return GetPassword(userName, null);
		}

		/// <summary>
		/// Retrieve a user's password
		/// </summary>
		public override string GetPassword(string username, string passwordAnswer) {
			if (!this.EnablePasswordRetrieval) {
				throw new NotSupportedException("Password retrieval not supported");
			}
			// When question-and-answer is required, the standard retrieval checks the answer: a null
			// or empty one throws, and a wrong one is counted toward lockout and throws.
			if (this.RequiresQuestionAndAnswer) {
				return base.GetPassword(username, passwordAnswer);
			}
			// Otherwise the answer is checked only when one is given; a null or empty answer returns
			// the password without any check.
			if (string.IsNullOrEmpty(passwordAnswer) == false) {
				// GetSecurityAnswer returns null when no answer is stored, so any non-empty answer
				// then fails the comparison and throws.
				var encodedAnswer = GetSecurityAnswer(username);
				// Stored answers are trimmed and lowercased, so the given answer is normalised the same way.
				if (passwordAnswer.Trim().ToLower(CultureInfo.InvariantCulture) != encodedAnswer) {
					throw new System.ArgumentException("Password answer does not match the user's password answer");
				}
			}

			string decodedPassword = null;

			string encryptedPassword;
			MembershipPasswordFormat passwordFormat;
			string passwordSalt;
			// An unknown user leaves encryptedPassword null, so null is returned below rather than
			// an exception.
			this.GetEncryptedPassword(username, out encryptedPassword, out passwordFormat, out passwordSalt);
			if (encryptedPassword == null) {
				return null;
			}
			switch (passwordFormat) {
				case MembershipPasswordFormat.Clear:
					return encryptedPassword;

				case MembershipPasswordFormat.Hashed:
					throw new ProviderException("Hashed password cannot be decrypted");

				case MembershipPasswordFormat.Encrypted:
					decodedPassword = DecodeSaltedValue(DecryptPassword(Convert.FromBase64String(encryptedPassword)), passwordSalt);
					break;
			}
			return decodedPassword;
		}
		
		/// <summary>
		/// Fills the three outputs from the user's membership row, matching user and application
		/// names without regard to case. The defaults (null, Clear, null) remain when no row
		/// matches. SingleRow limits the loop to at most one row, and CloseConnection closes the
		/// connection when the reader closes.
		/// </summary>
		private void GetEncryptedPassword(string userName, out string encryptedPassword, out MembershipPasswordFormat passwordFormat, out string passwordSalt) {
			encryptedPassword = null;
			passwordFormat = MembershipPasswordFormat.Clear;
			passwordSalt = null;
			
			string sql =
@"
SELECT
	u.UserId,
	m.Password,
	m.PasswordFormat,
	m.PasswordSalt
FROM
	aspnet_Applications a,
	aspnet_Users u,
	aspnet_Membership m
WHERE
	LOWER(@ApplicationName) = a.LoweredApplicationName
AND
	u.ApplicationId = a.ApplicationId
AND
	u.UserId = m.UserId 
AND
	LOWER(@UserName) = u.LoweredUserName
";
			using (DbCommand cmd = DB.CreateCommand(sql)) {
				cmd.Parameters.Add(new SqlParameter("@UserName", SqlDbType.NVarChar, 256) { Value = userName });
				cmd.Parameters.Add(new SqlParameter("@ApplicationName", SqlDbType.NVarChar, 256) { Value = this.ApplicationName });
				using (IDataReader reader = DB.ExecuteReader(_connectionStringName, cmd, CommandBehavior.SingleRow | CommandBehavior.CloseConnection)) {
					while (reader.Read()) {
						encryptedPassword = !reader.IsDBNull(1) ? reader.GetString(1) : null;
						// The stored integer maps onto MembershipPasswordFormat: 0 Clear, 1
						// Hashed, 2 Encrypted.
						passwordFormat = (MembershipPasswordFormat)reader.GetInt32(2);
						passwordSalt = reader.GetString(3);
					}
					reader.Close();
				}
			}
		}

		/// <summary>
		/// Same lookup as GetEncryptedPassword, but reads PasswordAnswer; the answer was encoded
		/// with the row's own format and salt.
		/// </summary>
		private void GetEncryptedSecurityAnswer(string userName, out string passwordAnswer, out MembershipPasswordFormat passwordFormat, out string passwordSalt) {
			passwordAnswer = null;
			passwordFormat = MembershipPasswordFormat.Clear;
			passwordSalt = null;

			string sql =
@"
SELECT
	u.UserId,
	m.PasswordAnswer,
	m.PasswordFormat,
	m.PasswordSalt
FROM
	aspnet_Applications a,
	aspnet_Users u,
	aspnet_Membership m
WHERE
	LOWER(@ApplicationName) = a.LoweredApplicationName
AND
	u.ApplicationId = a.ApplicationId
AND
	u.UserId = m.UserId
AND
	LOWER(@UserName) = u.LoweredUserName
";
			using (DbCommand cmd = DB.CreateCommand(sql)) {
				cmd.Parameters.Add(new SqlParameter("@UserName", SqlDbType.NVarChar, 256) { Value = userName });
				cmd.Parameters.Add(new SqlParameter("@ApplicationName", SqlDbType.NVarChar, 256) { Value = this.ApplicationName });
				using (IDataReader reader = DB.ExecuteReader(_connectionStringName, cmd, CommandBehavior.SingleRow | CommandBehavior.CloseConnection)) {
					while (reader.Read()) {
						passwordAnswer = !reader.IsDBNull(1) ? reader.GetString(1) : null;
						passwordFormat = (MembershipPasswordFormat)reader.GetInt32(2);
						passwordSalt = reader.GetString(3);
					}
					reader.Close();
				}
			}
		}

        
		/// <summary>
		/// The decrypted bytes hold the salt bytes followed by the UTF-16 text. Example: a 16-byte
		/// salt is stored as 24 Base64 characters, so the first 16 decrypted bytes are skipped; 10
		/// remaining bytes decode to a 5-character value.
		/// </summary>
		private static string DecodeSaltedValue(byte[] decrypted, string passwordSalt) {
			int saltLength = Convert.FromBase64String(passwordSalt).Length;
			return Encoding.Unicode.GetString(decrypted, saltLength, decrypted.Length - saltLength);
		}

		/// <summary>
		/// Decrypt the password using the custom algorithm
		/// </summary>
		protected override byte[] DecryptPassword(byte[] encodedPassword) {
			// The base provider also calls this when it decrypts, so its retrieval and the custom
			// paths above read values written by EncryptPassword in the same way.
			return TransformUtility.DecryptData(encodedPassword);
		}

		/// <summary>
		/// Encrypt the password using the custom algorithm
		/// </summary>
		protected override byte[] EncryptPassword(byte[] password) {
			// Called when Encrypted values are stored. The input already carries the salt bytes
			// ahead of the UTF-16 text, which DecodeSaltedValue strips off after decryption.
			return TransformUtility.EncryptData(password);
		}

		/// <summary>
		/// When logging is enabled, each call inserts one row with the user's id and the request's
		/// host address. It needs a current HTTP request, because the address comes from
		/// HttpContext.Current. The id comes from a nested lookup, so an unknown user or
		/// application inserts NULL for userId.
		/// </summary>
		public void LogUserSignIn(string userName) {
			if (ConfigurationManager.AppSettings[LogUserSignInConfigKey] == "true") {
				var sql =
@"
INSERT INTO tbl_userSignIn
(userId, remoteIP)
SELECT
(
	SELECT aspnet_Users.UserId
	FROM aspnet_Users
	WHERE 
	aspnet_Users.LoweredUserName = LOWER(@UserName)
	AND
	aspnet_Users.ApplicationId =
	(
		SELECT aspnet_Applications.ApplicationId
		FROM aspnet_Applications 
		WHERE aspnet_Applications.LoweredApplicationName = LOWER(@ApplicationName)
	)
),
@RemoteAddress
";
				using (DbCommand cmd = DB.CreateCommand(sql)) {
					cmd.Parameters.Add(new SqlParameter("@UserName", SqlDbType.NVarChar, 256) { Value = userName });
					cmd.Parameters.Add(new SqlParameter("@RemoteAddress", SqlDbType.NVarChar, 40) { Value = HttpContext.Current.Request.UserHostAddress });
					cmd.Parameters.Add(new SqlParameter("@ApplicationName", SqlDbType.NVarChar, 256) { Value = this.ApplicationName });
					DB.ExecuteNonQuery(this._connectionStringName, cmd);
				}
			}
		}

		/// <summary>
		/// Same as the one-argument overload, but also stores a full name and an event type of up
		/// to 500 characters each.
		/// </summary>
		public void LogUserSignIn(string userName, string fullName, string eventType) {
			if (ConfigurationManager.AppSettings[LogUserSignInConfigKey] == "true") {
				var sql =
@"
INSERT INTO tbl_userSignIn
(userId, remoteIP, fullName, eventType)
SELECT
(
	SELECT aspnet_Users.UserId
	FROM aspnet_Users
	WHERE 
	aspnet_Users.LoweredUserName = LOWER(@UserName)
	AND
	aspnet_Users.ApplicationId =
	(
		SELECT aspnet_Applications.ApplicationId
		FROM aspnet_Applications 
		WHERE aspnet_Applications.LoweredApplicationName = LOWER(@ApplicationName)
	)
),
@RemoteAddress,
@FullName,
@EventType
";
				using (DbCommand cmd = DB.CreateCommand(sql)) {
					cmd.Parameters.Add(new SqlParameter("@UserName", SqlDbType.NVarChar, 256) { Value = userName });
					cmd.Parameters.Add(new SqlParameter("@RemoteAddress", SqlDbType.NVarChar, 40) { Value = HttpContext.Current.Request.UserHostAddress });
					cmd.Parameters.Add(new SqlParameter("@FullName", SqlDbType.NVarChar, 500) { Value = fullName });
					cmd.Parameters.Add(new SqlParameter("@EventType", SqlDbType.NVarChar, 500) { Value = eventType });
					cmd.Parameters.Add(new SqlParameter("@ApplicationName", SqlDbType.NVarChar, 256) { Value = this.ApplicationName });
					DB.ExecuteNonQuery(this._connectionStringName, cmd);
				}
			}
		}
	}
}
