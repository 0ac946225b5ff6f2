/*
 * Links an MEDesignProject to an instance string and a lock flag, without changing either value.
 */
using System.ComponentModel;
using DarwinObjects;

namespace DarwinDataObjects
{
    public class DarwinMemberProject : GlobalizedObject
    {

        #region Variables

        MEDesignProject project;
        private string m_strInstance;
        private bool m_bIsLocked = false;
        #endregion

        #region Properties
        /// <summary>
        /// All three properties are hidden from the property grid by Browsable(false).
        /// </summary>
        [Browsable(false)]
        public MEDesignProject MemberProject
        {
            get
            {
                return project;
            }
            set
            {
                project = value;
            }

        }
        [Browsable(false)]
        public string Instance
        {
            get
            {
                return m_strInstance;
            }
            set
            {
                m_strInstance = value;
            }

        }

        [Browsable(false)]
        public bool IsLocked
        {
            get { return m_bIsLocked; }
            set { m_bIsLocked = value; }
        }
        #endregion
    }
}
