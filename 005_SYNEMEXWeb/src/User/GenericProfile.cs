/*
 * GenericProfile holds a user's profile data in two places, and IsAnonymous chooses which one each
 * property uses. While IsAnonymous is true, values live in private fields set by the constructors
 * and setters. Otherwise getters read the ProfileBase store through this[...], and setters write
 * both the store and the field. Email goes to the membership user first, and PrimaryOrganisationId
 * falls back to PrimaryOrgGroupId. File, image and password work is handed to Utility keyed by
 * UserId. IsInRole needs a user name, so call Initialize first.
 */
using System;
using System.IO;
using System.Web.Profile;
using System.Web.Security;

namespace SYNEMEX.Web.User
{
	public class GenericProfile : ProfileBase
	{
		private Guid _userId;
		private string _firstName;
		private string _lastName;
		/// <summary>
		/// Readonly, so it is set only by the six-argument constructor; UserName returns it while
		/// the profile is anonymous.
		/// </summary>
		private readonly string _userName;
		private string _email;
		private int _primaryOrganisationId;
		private int _primaryOrgGroupId;
		private string _profileImageHash;
		private string _authenticationToken;
		private int _dashboardDataAge;
		private bool _DashboardPageIsDefault;

		public GenericProfile()
		{
		}

		/// <summary>
		/// Initializes the base profile as authenticated for this user name, so the properties then
		/// read the profile store.
		/// </summary>
		public GenericProfile(string userName)
		{
			Initialize(userName, true);
		}

		/// <summary>
		/// _userId is set before Initialize() because Initialize looks the member up by UserId.
		/// </summary>
		public GenericProfile(Guid userId)
		{
			_userId = userId;
			Initialize();
		}

		/// <summary>
		/// Does not call Initialize, so these values are kept only in the private fields and are
		/// served only while IsAnonymous is true.
		/// </summary>
		public GenericProfile(Guid userId, string firstName, string lastName, string email)
		{
			_userId = userId;
			_firstName = firstName;
			_lastName = lastName;
			_email = email;
		}

		public GenericProfile(Guid userId, string firstName, string lastName, string email, int organisationId)
		{
			_userId = userId;
			_firstName = firstName;
			_lastName = lastName;
			_email = email;
			_primaryOrganisationId = organisationId;
		}

		public GenericProfile(Guid userId, string firstName, string lastName, string email, string userName, int organisationId)
		{
			_userId = userId;
			_firstName = firstName;
			_lastName = lastName;
			_email = email;
			_userName = userName;
			_primaryOrganisationId = organisationId;
		}

		#region Properties

		#region Static

		[Obsolete("Use ProfileImageFileName", false)]
		public const string PROFILE_IMAGE_FILE_NAME = "profileimage.jpg";
		/// <summary>
		/// Same string as the obsolete PROFILE_IMAGE_FILE_NAME, so code using either name reads the
		/// same file name.
		/// </summary>
		public const string ProfileImageFileName = PROFILE_IMAGE_FILE_NAME;

		#endregion

		#region Basic Properties

		public Guid UserId
		{
			get { return IsAnonymous ? _userId : (Guid)this["UserId"]; }
			set { _userId = value; }
		}

		public string FirstName
		{
			// ToString() on the stored value throws if the store holds null for FirstName;
			// LastName and the other string properties behave the same way.
			get { return IsAnonymous ? _firstName : this["FirstName"].ToString(); }
			set
			{
				if (!IsAnonymous)
				{
					this["FirstName"] = value;
				}
				_firstName = value;
			}
		}

		public string LastName
		{
			get { return IsAnonymous ? _lastName : this["LastName"].ToString();}
			set
			{
				if (!IsAnonymous)
				{
					this["LastName"] = value;
				}
				_lastName = value;
			}
		}

		public string UserName
		{
			get { return IsAnonymous ? _userName : base.UserName;}
		}

		/// <summary>
		/// For a signed-in profile, the membership user's email takes priority, and the stored
		/// "Email" value is used only when Membership.GetUser finds no user.
		/// </summary>
		public string Email
		{
			get 
			{
				if (IsAnonymous)
				{
					return _email;
				}

				MembershipUser user = Membership.GetUser(UserId);
				return user != null ? user.Email :  this["Email"].ToString();
			}
			
			set
			{
				// The membership user is updated and saved first, then the profile store, so both
				// copies hold the new address.
				if (!IsAnonymous)
				{
					MembershipUser user = Membership.GetUser(UserId);
					if (user != null)
					{
						user.Email = value;
						Membership.UpdateUser(user);
					} 
					this["Email"] = value;
				}
				_email = value;
			}
		}

		public int PrimaryOrganisationId
		{
			get
			{
				int primaryOrgId = 0;
				if (!IsAnonymous)
				{
					object val = this["PrimaryOrganisationId"];
					// Zero counts as "not set": with PrimaryOrganisationId 0 and PrimaryOrgGroupId
					// 12, the getter returns 12 and also writes 12 into PrimaryOrganisationId. If
					// both are 0, it returns 0.
					if ((val != null) && ((int)val != 0))
					{
						primaryOrgId = (int)val;
					}
					else
					{
						val = this["PrimaryOrgGroupId"];
						if ((val != null) && ((int)val != 0))
						{
							primaryOrgId = (int)val;
							this["PrimaryOrganisationId"] = primaryOrgId;
						}
					}
				}
				

				return (IsAnonymous) ? _primaryOrganisationId : primaryOrgId;
			}
			set
			{
				if (!IsAnonymous)
				{
					this["PrimaryOrganisationId"] = value;
				}
				
				_primaryOrganisationId = value;
			}
		}

		public int PrimaryOrgGroupId
		{
			get
			{
                if (IsAnonymous)
					return _primaryOrgGroupId;

                // Unlike PrimaryOrganisationId, this casts without a null check, so a null stored
                // value throws here.
                return (int)this["PrimaryOrgGroupId"];
			}
			set
			{
				if (!IsAnonymous)
				{
                    this["PrimaryOrgGroupId"] = value;
				}
				_primaryOrgGroupId = value;
			}
		}

		#endregion

		#region Computed Properties

		public string FullName
		{
			// Joins the two names with one space; for example, FirstName "Ann" and LastName "Lee"
			// give "Ann Lee".
			get { return string.Format("{0} {1}", FirstName, LastName); }
		}

		public string UploadPath
		{
			get { return Utility.GetUserUploadPath(UserId); }
		}

		public string ProfileImagePath
		{
			get { return Utility.GetProfileImagePath(UserId); }
		}

		public string ProfileImageHash
		{
			get { return IsAnonymous ? _profileImageHash : this["ProfileImageHash"].ToString(); }
			set
			{
				if (!IsAnonymous)
				{
					this["ProfileImageHash"] = value;
				}
				_profileImageHash = value;
			}
		}

		public string AuthenticationToken
		{
			get { return IsAnonymous ? _authenticationToken : this["AuthenticationToken"].ToString(); }
			set
			{
				if (!IsAnonymous)
				{
					this["AuthenticationToken"] = value;
				} 
				_authenticationToken = value;
			}
		}

		public int DashboardDataAge
		{
			get { return IsAnonymous ? _dashboardDataAge : (int)this["DashboardDataAge"]; }
			set
			{
				if (!IsAnonymous)
				{
					this["DashboardDataAge"] = value;
				}
				_dashboardDataAge = value;
			}
		}
		public bool DashboardPageIsDefault
		{
			get { return IsAnonymous ? _DashboardPageIsDefault : (bool)this["DashboardPageIsDefault"]; }
			set
			{
				if (!IsAnonymous)
				{
					this["DashboardPageIsDefault"] = value;
				}
				_DashboardPageIsDefault = value;
			}
		}

		#endregion

		#endregion

		/// <summary>
		/// If Membership.GetUser finds no user for UserId, nothing is initialized and UserName
		/// stays unset, so IsInRole would throw.
		/// </summary>
		public void Initialize()
		{
            MembershipUser user = Membership.GetUser(UserId);
			if (user != null)
			{
				Initialize(user.UserName, true);
			}
		}

		public string SaveFile(Stream stream, string fileName, bool overwrite)
		{
			// Uses UserId, so for a signed-in profile the id comes from the store value.
			return Utility.SaveFile(UserId, stream, fileName, overwrite);
		}

		public void SaveProfileImage(Stream stream)
		{
			Utility.SaveProfileImage(UserId, stream);
		}

		public void DeleteProfileImage()
		{
			Utility.DeleteProfileImage(UserId);
		}

		public bool ChangePassword(string newPassword)
		{
			return Utility.ChangePassword(UserId, newPassword);
		}

		/// <summary>
		/// Role membership is checked by user name, not UserId, so the base profile must already
		/// carry a name.
		/// </summary>
		public bool IsInRole(string roleName)
		{
			if (UserName == null)
			{
				throw new ApplicationException("User name is null - the System.Web.Profile.ProfileBase may not have been initialized. Either call Initialize() or use SYNEMEX.Web.User.Utility.IsUserInRole()");
			}
			return Roles.Provider.IsUserInRole(UserName, roleName);
		}

		/// <summary>
		/// Orders by last name, then first name. For example, Lee Ann before Lee Bob gives a
		/// negative result. A null profile or null LastName throws.
		/// </summary>
		public static int CompareNames(GenericProfile user1, GenericProfile user2)
		{
			int result = user1.LastName.CompareTo(user2.LastName);
			if (result == 0)
			{
				result = user1.FirstName.CompareTo(user2.FirstName);
			}
			return result;
		}
	}
}
