/*
 * Holds one user's account and contact details as get/set properties, with a copy constructor and
 * a ToString that shows the user name.
 */
using System.ComponentModel;

namespace DarwinDataObjects
{
    public class DarwinUser
    {
        /// <summary>
        /// Every string field starts empty rather than null, so a new user displays as an empty
        /// name.
        /// </summary>
        private string m_strUserId = "";
        private string m_strUserName = "";
        private string m_strPassword = "";
        private string m_strDisplayName = "";
        private string m_strOfficeAddress = "";
        private string m_strPhone = "";
        private string m_strEmail = "";
        private bool m_bIsAdmin;

        public DarwinUser()
        {

        }

        /// <summary>
        /// Copies all eight fields from duser, the password included; duser must not be null, or
        /// the first read throws NullReferenceException.
        /// </summary>
        public DarwinUser(DarwinUser duser)
        {
            m_bIsAdmin = duser.isAdmin;
            m_strDisplayName = duser.displayName;
            m_strEmail = duser.email;
            m_strOfficeAddress = duser.officeAddress;
            m_strPassword = duser.password;
            m_strPhone = duser.phone;
            m_strUserId = duser.userId;
            m_strUserName = duser.userName;
        }

        public string userId
        {
            get { return m_strUserId; }
            set { m_strUserId = value; }
        }

        public string userName
        {
            get { return m_strUserName;  }
            set { m_strUserName = value; }
        }

        /// <summary>
        /// Browsable(false) hides this property and the contact fields below from property grids,
        /// so only userId, userName and isAdmin appear there.
        /// </summary>
        [Browsable(false)]
        public string password
        {
            get { return m_strPassword;  }
            set { m_strPassword = value; }
        }

        [Browsable(false)]
        public string displayName
        {
            get { return m_strDisplayName;  }
            set { m_strDisplayName = value; }
        }

        [Browsable(false)]
        public string officeAddress
        {
            get { return m_strOfficeAddress;  }
            set { m_strOfficeAddress = value; }
        }

        [Browsable(false)]
        public string phone
        {
            get { return m_strPhone;  }
            set { m_strPhone = value; }
        }

        [Browsable(false)]
        public string email
        {
            get { return m_strEmail;  }
            set { m_strEmail = value; }
        }


        public bool isAdmin
        {
            get { return m_bIsAdmin;  }
            set { m_bIsAdmin = value; }
        }

        /// <summary>
        /// Lets list and combo controls show the user name directly.
        /// </summary>
        public override string ToString()
        {
            return userName;
        }
    }
}
