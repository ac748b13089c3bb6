using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web;
using System.Web.Profile;
using System.Xml.Serialization;
using SYNEMEX.Data;

namespace SYNEMEX.Web {
	/// <summary>
	/// Extends the standard SQL profile provider with its own serialization and SQL, and exposes a
	/// UserId pseudo-property on every loaded profile.
	/// </summary>
	public class ProfileProvider : SqlProfileProvider {
		private string _connectionStringName;

		public string ConnectionStringName {
			protected get { return this._connectionStringName; }
			set { this._connectionStringName = value; }
		}

		private string _timeout;

		public override void Initialize(string name, NameValueCollection config) {
			// The timeout is read from config here but is not applied to any command in this
			// class.
			this._timeout = config["commandTimeout"];
			this.ConnectionStringName = config["connectionStringName"];
			base.Initialize(name, config);
		}
		/// <summary>
		/// Get a set of profile settings for a single user
		/// </summary>
		/// <param name="sc"></param>
		/// <param name="properties"></param>
		/// <returns></returns>
		public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext sc, SettingsPropertyCollection properties) {
			SettingsPropertyValueCollection loadedProperties = new SettingsPropertyValueCollection();

			// With no requested properties, the method returns an empty collection without
			// touching the database.
			if (properties.Count == 0) {
				return loadedProperties;
			}

			//
			// Create the initial list of all the properties the class knows about
			//
			foreach (SettingsProperty property in properties) {
				//
				// String & Primitives for clear serialization, others are serialized into xml
				//
				if (property.SerializeAs == SettingsSerializeAs.ProviderSpecific) {
					// ProviderSpecific properties are resolved here to String for primitives and
					// strings, and to Xml for everything else. GetSerializedPropertyValue applies
					// the same rule, so reads and writes stay consistent.
					if (property.PropertyType.IsPrimitive || property.PropertyType == typeof(string)) {
						property.SerializeAs = SettingsSerializeAs.String;
					} else {
						property.SerializeAs = SettingsSerializeAs.Xml;
					}
				}

				var static1 = new SettingsPropertyValue(property);
				static1.IsDirty = false;
				loadedProperties.Add(static1);
			}

			// Anonymous or unnamed contexts get only default values, because the database lookup
			// is keyed by user name.
			var userName = (string)sc["UserName"];

			//
			// Fetch the propertes from the database
			// Can't return in database if the username is null
			if (String.IsNullOrEmpty(userName) == false) {
				this.GetPropertyValuesFromDatabase(userName, loadedProperties);
			}

			return loadedProperties;
		}
		/// <summary>
		/// Save user properties back to database
		/// </summary>
		/// <param name="sc"></param>
		/// <param name="properties"></param>
		public override void SetPropertyValues(SettingsContext sc, SettingsPropertyValueCollection properties) {
            // A user is saved as anonymous unless the current request is authenticated, so a save
            // outside a request context creates or marks the user as anonymous.
            bool anonymousSave = true;
            
            //
            // Don't allow setting properties for authenticated users in anonymous context for security reasons
            //
            if (HttpContext.Current != null && HttpContext.Current.Request != null && HttpContext.Current.Request.IsAuthenticated == true) {
                anonymousSave = false;
            }

			var userName = (string)sc["UserName"];

			//
			// Create the sql command for updating the table
			//
			using (DbCommand cmd = DB.GetFactory().CreateCommand()) {
				// The batch creates the application and user rows on first use, then upserts one
				// aspnet_Profile row. It opens its own transaction only when none is already open.
				cmd.CommandText =
@"
BEGIN
    DECLARE @ApplicationId UNIQUEIDENTIFIER
    SELECT  @ApplicationId = NULL

    DECLARE @ErrorCode     INT
    SET @ErrorCode = 0

    DECLARE @TranStarted   BIT
    SET @TranStarted = 0

    IF( @@TRANCOUNT = 0 )
    BEGIN
       BEGIN TRANSACTION
       SET @TranStarted = 1
    END
    ELSE
    	SET @TranStarted = 0

    EXEC dbo.aspnet_Applications_CreateApplication @ApplicationName, @ApplicationId OUTPUT

    IF( @@ERROR <> 0 )
    BEGIN
        SET @ErrorCode = -1
        GOTO Cleanup
    END

    DECLARE @DateTimeNowUTC DATETIME
    EXEC dbo.aspnet_GetUtcDate @TimeZoneAdjustment, @DateTimeNowUTC OUTPUT
    DECLARE @UserId UNIQUEIDENTIFIER
    DECLARE @LastActivityDate DATETIME
    SELECT  @UserId = NULL
    SELECT @LastActivityDate = @DateTimeNowUTC

    SELECT @UserId = UserId
    FROM   dbo.aspnet_Users
    WHERE  ApplicationId = @ApplicationId AND LoweredUserName = LOWER(@UserName)
    IF (@UserId IS NULL)
        EXEC dbo.aspnet_Users_CreateUser @ApplicationId, @UserName, @IsUserAnonymous, @LastActivityDate, @UserId OUTPUT

    IF( @@ERROR <> 0 )
    BEGIN
        SET @ErrorCode = -1
        GOTO Cleanup
    END

    IF (EXISTS( SELECT *
               FROM   dbo.aspnet_Profile
               WHERE  UserId = @UserId AND PropertyName = @PropertyName))
        UPDATE dbo.aspnet_Profile
        SET    PropertyName=@PropertyName, PropertyValueString = @PropertyValueString,
               PropertyValueBinary = @PropertyValueBinary, LastUpdatedDate=@DateTimeNowUTC
        WHERE  UserId = @UserId AND PropertyName = @PropertyName
    ELSE
        INSERT INTO dbo.aspnet_Profile(UserId, PropertyName, PropertyValueString, PropertyValueBinary, LastUpdatedDate)
             VALUES (@UserId, @PropertyName, @PropertyValueString, @PropertyValueBinary, @DateTimeNowUTC)

    IF( @@ERROR <> 0 )
    BEGIN
        SET @ErrorCode = -1
        GOTO Cleanup
    END    

    IF( @@ERROR <> 0 )
    BEGIN
        SET @ErrorCode = -1
        GOTO Cleanup
    END

    IF( @TranStarted = 1 )
    BEGIN
    	SET @TranStarted = 0
    	COMMIT TRANSACTION
    END

    RETURN

Cleanup:

    IF( @TranStarted = 1 )
    BEGIN
        SET @TranStarted = 0
    	ROLLBACK TRANSACTION
    END

    RETURN

END
";

				// The string parameter is capped at 3000 characters to match the
				// PropertyValueString column; longer values go to the binary column instead.
				cmd.Parameters.AddRange(new SqlParameter[] { new SqlParameter("@ApplicationName", SqlDbType.NVarChar, 256), new SqlParameter("@PropertyName", SqlDbType.NVarChar, 256), new SqlParameter("@PropertyValueString", SqlDbType.NVarChar, 3000), new SqlParameter("@PropertyValueBinary", SqlDbType.VarBinary), new SqlParameter("@UserName", SqlDbType.NVarChar, 256), new SqlParameter("@IsUserAnonymous", SqlDbType.Bit), new SqlParameter("@TimeZoneAdjustment", SqlDbType.Int) });
				cmd.Parameters["@ApplicationName"].Value = this.ApplicationName;
				cmd.Parameters["@UserName"].Value = userName;
				cmd.Parameters["@IsUserAnonymous"].Value = anonymousSave;
				cmd.Parameters["@TimeZoneAdjustment"].Value = ProfileProvider.ComputeTimeZoneVariance();
				//
				// Add each property to be updated to the update command
				//
				foreach (SettingsPropertyValue value in properties) {
					//
					// Only save it if its value has changed
					//
					if (value.UsingDefaultValue == false && value.IsDirty == true) {
						SetPropertyParameters(cmd, value);

						int status = DB.ExecuteNonQuery(this.ConnectionStringName, cmd);
						// A returned count of 0 is treated as a failed write and aborts the
						// remaining properties; earlier properties stay saved.
						if (status == 0) {
							throw new InvalidProgramException("Updating the database failed");
						}
					}
				}
			}
		}

		public enum SearchOperator {
			Invalid,
			Equals,
			NotEqual,
			Like,
			LessThan,
			GreaterThan,
			FullText
		};
		public ProfileInfoCollection FindUsersByPropertyValue(SettingsProperty property, SearchOperator oper, object value) {
			var collection = new ProfileInfoCollection();
            
			using (DbCommand cmd = DB.GetFactory().CreateCommand()) {
				cmd.CommandText = "aspnet_Profile_FindProfiles";
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				cmd.Parameters.AddRange(new SqlParameter[] { new SqlParameter("@applicationName", SqlDbType.NVarChar, 256), new SqlParameter("@propertyName", SqlDbType.NVarChar, 256), new SqlParameter("@operatorType", SqlDbType.Int), new SqlParameter("@propertyValue", SqlDbType.NVarChar, 3000) });

				cmd.Parameters["@applicationName"].Value = this.ApplicationName;
				cmd.Parameters["@propertyName"].Value = property.Name;
				cmd.Parameters["@operatorType"].Value = (int)oper;

				// Binary serialization yields SqlBinary, not a string, so the "as string" cast
				// gives null and the search is refused.
				var serializedValue = GetSerializedPropertyValue(property, value) as string;
				if (string.IsNullOrEmpty(serializedValue) || serializedValue.Length > 3000) {
					throw new InvalidOperationException("Cannot search in binary values, or in strings greater than 3,000 bytes in length.  Serialization may increase the perceived size to over 3,000 for complex types");
				}
				cmd.Parameters["@propertyValue"].Value = serializedValue;

				using (IDataReader reader = DB.ExecuteReader(this.ConnectionStringName, cmd, CommandBehavior.Default)) {
					while (reader.Read()) {
						// Column order 0 to 3 is taken to be user name, anonymous flag, last
						// activity and last update; the size is always passed as 0.
						collection.Add(new ProfileInfo(reader.GetString(0), reader.GetBoolean(1), reader.GetDateTime(2), reader.GetDateTime(3), 0));
					}
				}
				DB.CloseConnection(cmd.Connection);
			}

			return collection;
		}
		/// <summary>
		/// Perform the actual database fetch & deserialization for a users profile
		/// </summary>
		/// <param name="userName"></param>
		/// <param name="returnCollection"></param>
		private void GetPropertyValuesFromDatabase(string userName, SettingsPropertyValueCollection returnCollection) {
			using (DbCommand cmd = DB.GetFactory().CreateCommand()) {
				cmd.CommandText =
@"
BEGIN
    DECLARE @ApplicationId UNIQUEIDENTIFIER
    SELECT  @ApplicationId = NULL
    SELECT  @ApplicationId = ApplicationId FROM dbo.aspnet_Applications WHERE LOWER(@ApplicationName) = LoweredApplicationName
    IF (@ApplicationId IS NULL)
        RETURN

    DECLARE @UserId UNIQUEIDENTIFIER
    SELECT  @UserId = NULL
    DECLARE @DateTimeNowUTC DATETIME
    EXEC dbo.aspnet_GetUtcDate @TimeZoneAdjustment, @DateTimeNowUTC OUTPUT

    SELECT @UserId = UserId
    FROM   dbo.aspnet_Users
    WHERE  ApplicationId = @ApplicationId AND LoweredUserName = LOWER(@UserName)

    IF (@UserId IS NULL)
        RETURN

    DECLARE @ProfileData TABLE (
        PropertyName nvarchar(256),
        PropertyValueString nvarchar(3000),
        PropertyValueBinary image )

    INSERT INTO @ProfileData (PropertyName, PropertyValueString, PropertyValueBinary)
    SELECT       dbo.aspnet_Profile.PropertyName, dbo.aspnet_Profile.PropertyValueString, dbo.aspnet_Profile.PropertyValueBinary
    FROM         dbo.aspnet_Profile
    WHERE        UserId = @UserId

    -- UserId appended to temp table so it's always accesible through the profile properties
    INSERT INTO @ProfileData (PropertyName, PropertyValueString)
    VALUES ('UserId', '<?xml version=""1.0"" encoding=""utf-16""?><guid>' + cast (@UserId AS varchar(40)) + '</guid>')

    SELECT PropertyName, PropertyValueString, PropertyValueBinary
    FROM @ProfileData    
END
";
				// The time zone offset is sent in minutes.
				cmd.Parameters.AddRange(new SqlParameter[] { new SqlParameter("@ApplicationName", System.Data.SqlDbType.NVarChar, 256, System.Data.ParameterDirection.Input, false, 0, 0, "", System.Data.DataRowVersion.Current, ""), new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 256, System.Data.ParameterDirection.Input, false, 0, 0, "", System.Data.DataRowVersion.Current, ""), new SqlParameter("@TimeZoneAdjustment", SqlDbType.Int, 1, System.Data.ParameterDirection.Input, false, 0, 0, "", System.Data.DataRowVersion.Current, "0") });

				cmd.Parameters["@ApplicationName"].Value = this.ApplicationName;
				cmd.Parameters["@UserName"].Value = userName;
				cmd.Parameters["@TimeZoneAdjustment"].Value = ProfileProvider.ComputeTimeZoneVariance();

				//
				// Parse the returned datareader and match up the SettingProperty to the returned ProfileData field
				//
				using (var reader = DB.ExecuteReader(this.ConnectionStringName, cmd, CommandBehavior.SingleResult | CommandBehavior.CloseConnection)) {
					while (reader.Read()) {
						string propertyName = reader.GetString(reader.GetOrdinal("PropertyName"));

						// Stored properties that this request's settings do not define are
						// skipped.
						SettingsPropertyValue value = returnCollection[propertyName];
						if (value != null) {
							ProfileProvider.FillPropertyValue(value, reader);
						}
					}
				}
				DB.CloseConnection(cmd.Connection);
			}
		}
		/// <summary>
		/// Method to unserialize a single property value and set it into the correct value parameter
		/// </summary>
		/// <param name="value"></param>
		/// <param name="reader"></param>
		private static void FillPropertyValue(SettingsPropertyValue value, IDataReader reader) {
			//
			// Capt the datareader into the correct serialized type
			//
			switch (value.Property.SerializeAs) {
				case SettingsSerializeAs.String:
					// When the string column is NULL, the value comes from the binary column,
					// decoded as UTF-16 text.
					if (reader.IsDBNull(reader.GetOrdinal("PropertyValueString"))) {
						var binarray = (byte[])reader["PropertyValueBinary"];
						value.SerializedValue = System.Text.Encoding.Unicode.GetString(binarray);
					} else {
						value.SerializedValue = reader.GetString(reader.GetOrdinal("PropertyValueString"));
					}
					// Parsing uses the invariant culture to match the invariant formatting used
					// when the value was written.
					value.PropertyValue = Convert.ChangeType(value.SerializedValue, value.Property.PropertyType, System.Globalization.CultureInfo.InvariantCulture);
					value.Deserialized = true;
					break;

				case SettingsSerializeAs.Binary:
					var binarray1 = (byte[])reader["PropertyValueBinary"];
					value.SerializedValue = binarray1;
					var memStream = new MemoryStream((byte[])value.SerializedValue);
					var binFormatter = new BinaryFormatter();
					value.PropertyValue = binFormatter.Deserialize(memStream);
					value.Deserialized = true;
					value.IsDirty = false;
					break;

				case SettingsSerializeAs.Xml:
					if (reader.IsDBNull(reader.GetOrdinal("PropertyValueString"))) {
						var binarray2 = (byte[])reader["PropertyValueBinary"];
						value.SerializedValue = System.Text.Encoding.Unicode.GetString(binarray2);
					} else {
						value.SerializedValue = reader.GetString(reader.GetOrdinal("PropertyValueString"));
					}

					// XML values are read back with the property's declared type, so changing that
					// type breaks reading rows saved under the old type.
					var serializer = new XmlSerializer(value.Property.PropertyType);
					var stringReader = new StringReader((string)value.SerializedValue);
					value.PropertyValue = serializer.Deserialize(stringReader);
					value.Deserialized = true;
					break;

				default:
					//
					// This should never be reached, all values are tested above
					//
					throw new InvalidProgramException("Could not determine correct serialization format for properties in Profile");
			}

			// Freshly loaded values are marked clean so an unchanged profile triggers no write on
			// save.
			value.IsDirty = false;
		}
		/// <summary>
		/// Method to set a single property value into a sqlcommand in the correct serialized format
		/// </summary>
		/// <param name="cmd"></param>
		/// <param name="value"></param>
		private static void SetPropertyParameters(DbCommand cmd, SettingsPropertyValue value) {
			//
			// Set the name of the value in the database we're saving
			// Automatically serialize it into a string or xml if it's not derived from a primitive value
			// Serialized binary for everything else..
			//
			cmd.Parameters["@PropertyName"].Value = value.Property.Name;
			value.SerializedValue = GetSerializedPropertyValue(value.Property, value.PropertyValue);

			//
			// Is it a string?  If so, store it as its own type
			//
			if ((value.SerializedValue is string) && ((string)value.SerializedValue).Length <= 3000) {
				// Strings up to 3000 characters go in the string column and clear the binary one,
				// so a row never holds both.
				cmd.Parameters["@PropertyValueString"].Value = value.SerializedValue;
				cmd.Parameters["@PropertyValueBinary"].Value = DBNull.Value;
			}
			//
			// Serialize it into binary anyway
			//
			else {
				cmd.Parameters["@PropertyValueString"].Value = DBNull.Value;
				cmd.Parameters["@PropertyValueBinary"].Value = (value.SerializedValue is string) ? System.Text.Encoding.Unicode.GetBytes((string)value.SerializedValue) : value.SerializedValue;
			}
		}
		/// <summary>
		/// Convert a propertyvalue into its serialized object value.  Return string if we can store it as a string
		/// </summary>
		/// <param name="property"></param>
		/// <param name="rawValue"></param>
		/// <returns></returns>
		private static object GetSerializedPropertyValue(SettingsProperty property, object rawValue) {
			// This resolves ProviderSpecific locally rather than changing the property, unlike
			// GetPropertyValues.
			var serializeAs = property.SerializeAs;

			//
			// Need to serialize into string or Xml.  Try to put it into a string, if not, then use Xml
			//
			if (property.SerializeAs == SettingsSerializeAs.ProviderSpecific) {
				if (property.PropertyType.IsPrimitive || property.PropertyType == typeof(string)) {
					serializeAs = SettingsSerializeAs.String;
				} else {
					serializeAs = SettingsSerializeAs.Xml;
				}
			}

			switch (serializeAs) {
				case SettingsSerializeAs.String:
					if (rawValue is string) {
						return rawValue;
					}
					if (rawValue is IConvertible) {
						// Formatting uses the invariant culture here, matching the invariant
						// culture used when reading.
						return ((IConvertible)rawValue).ToString(System.Globalization.CultureInfo.InvariantCulture);
					}
					throw new InvalidOperationException("Cannot convert to string.  SerializeAs property must be to a convertible type");

				case SettingsSerializeAs.Binary:
					var binFormatter = new BinaryFormatter();
					var memStream = new MemoryStream();
					binFormatter.Serialize(memStream, rawValue);
					// Wrapped as SqlBinary, so the value always takes the binary column path in
					// SetPropertyParameters.
					return new System.Data.SqlTypes.SqlBinary(memStream.ToArray());

				case SettingsSerializeAs.Xml:
					var serializer = new XmlSerializer(property.PropertyType);
					var stringWriter = new StringWriter(System.Globalization.CultureInfo.InvariantCulture);
					serializer.Serialize(stringWriter, rawValue);
					return stringWriter.ToString();

				default:
					//
					// This should never be reached, all values are tested above
					//
					throw new InvalidProgramException("Unknown Property Serialization Value");
			}
		}

		/// <summary>
		/// PRIVATE - Compute the timezone variance from UTC to local time
		/// </summary>
		/// <returns></returns>
		private static int ComputeTimeZoneVariance() {
			// Gives local minus UTC in minutes; for example, a UTC+2 server gives 120. The value
			// follows daylight saving at the moment of the call.
			DateTime datetime = DateTime.Now;
			return Convert.ToInt32((datetime - datetime.ToUniversalTime()).TotalMinutes);
		}
	}
}
