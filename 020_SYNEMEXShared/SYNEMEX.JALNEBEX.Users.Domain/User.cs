using System;
using System.Collections.Generic;
using SYNEMEX.Library.Domain;
using SYNEMEX.JALNEBEX.Users.Domain.DataContracts;

namespace SYNEMEX.JALNEBEX.Users.Domain
{
    /// <summary>
    /// A user of the site: the membership user with its profile properties, read through the
    /// IUserDao registered in IoC.
    /// </summary>
    public class User : ISynemexIdentifiable
    {
        /// <summary>
        /// The type name links and metadata of users are stored under.
        /// </summary>
        public const string QualifiedObjectType = "SYNEMEX.JALNEBEX.Users.Domain.User, SYNEMEX.JALNEBEX.Users.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";

        public User()
        {
            Properties = new Dictionary<string, object>();
        }

        public User(Guid id, string userName, string email, string firstName, string lastName, bool deleted)
            : this()
        {
            Id = id;
            UserName = userName;
            Email = email;
            FirstName = firstName;
            LastName = lastName;
            Deleted = deleted;
        }

        public Guid? Id { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public bool Deleted { get; set; }

        /// <summary>
        /// Profile properties by name; FirstName and LastName are kept here too.
        /// </summary>
        public Dictionary<string, object> Properties { get; set; }

        public string FirstName
        {
            get { return GetProperty("FirstName"); }
            set { Properties["FirstName"] = value; }
        }

        public string LastName
        {
            get { return GetProperty("LastName"); }
            set { Properties["LastName"] = value; }
        }

        public string FullName
        {
            get { return (FirstName + " " + LastName).Trim(); }
        }

        private string GetProperty(string name)
        {
            object value;
            return Properties != null && Properties.TryGetValue(name, out value) && value != null ? value.ToString() : string.Empty;
        }

        private static IUserDao UserDao
        {
            get { return IoC.Resolve<IUserDao>(); }
        }

        /// <summary>
        /// Null when there is no such user.
        /// </summary>
        public static User GetById(Guid id)
        {
            return UserDao.GetById(id);
        }

        public static User GetByUserName(string userName)
        {
            return UserDao.GetByUserName(userName);
        }

        /// <summary>
        /// Every user not marked deleted.
        /// </summary>
        public static List<User> GetAll()
        {
            return UserDao.GetAll();
        }

        public string GetQualifiedObjectType()
        {
            return QualifiedObjectType;
        }

        public Guid? GetObjectId()
        {
            return Id;
        }

        public ISynemexIdentifiable GetObjectById(Guid id)
        {
            return GetById(id);
        }

        public List<ISynemexIdentifiable> GetCollectionByIds(List<Guid> ids)
        {
            return UserDao.GetByIds(ids).ConvertAll(u => (ISynemexIdentifiable)u);
        }
    }
}
