/*
 * Holds a project's name and path as two plain strings that can be set freely, with no checks. The
 * constructor sets only the name, so Path stays null until a caller assigns it.
 */
using System.Windows.Forms;
using System.Drawing.Design;
using System.IO;

using MEDesign;

namespace DarwinObjects
{
    /// <summary>
    /// As a starting point, this class is the classic "data" holder, aka POCO. 
    /// </summary>
    public class DarwinProjectObject
    {
        private string m_strPath;
        private string m_strProjectName;

        /// <summary>
        /// Any string, including null or empty, is stored as given.
        /// </summary>
        public DarwinProjectObject(string strName)
        {
            Name = strName;
        }

        public string Name
        {
            get
            {
                return m_strProjectName ;
            }
            set
            {
                m_strProjectName = value;
            }
        }

        public string Path
        {
            get
            {
                return m_strPath;
            }
            set
            {
                m_strPath = value;
            }
        }
    }
}
