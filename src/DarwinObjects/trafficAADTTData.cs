/*
 * Stores one AADTT value for each vehicle class, month and year in a list. Adding through
 * AddAADTTData keeps at most one entry per key. Lookups scan the list in insertion order, so both
 * adding and getting take time in proportion to the number of entries. GetAll hands out the list
 * itself, so entries added through it bypass the duplicate check.
 */
using System.Collections.Generic;

namespace DarwinObjects
{
    /// <summary>
    /// A plain holder of one value keyed by class, month and year; the parameterless constructor
    /// leaves all four at zero.
    /// </summary>
    public class AADTTData
    {
        private double m_dAADT;
        private int m_nClassNumber;
        private int m_nMonth;
        private int m_nYear;

        public AADTTData() { }
        public AADTTData(int nVehicleClass, int nMonth, int nYear, double dVal)
        {
            m_nClassNumber = nVehicleClass;
            m_nMonth = nMonth;
            m_nYear = nYear;
            m_dAADT = dVal;
        }

        public double aadtValue
        {
            get
            {
                return m_dAADT;
            }
            set
            {
                m_dAADT = value;
            }
        }
        public int classNumber
        {
            get
            {
                return m_nClassNumber;
            }
            set
            {
                m_nClassNumber = value;
            }
        }
        public int month
        {
            get
            {
                return m_nMonth;
            }
            set
            {
                m_nMonth = value;
            }
        }
        public int year
        {
            get
            {
                return m_nYear;
            }
            set
            {
                m_nYear = value;
            }
        }
    }

    public class trafficAADTTObject
    {
        private List<AADTTData> m_listAADTTData = new List<AADTTData>();

        public int Count
        {
            get
            {
                return m_listAADTTData.Count;
            }
        }
        /// <summary>
        /// Adding an existing key overwrites its value in place instead of appending. For example,
        /// adding class 9, month 3, year 1 with 100 and then with 120 leaves one entry of 120, and
        /// Count stays 1.
        /// </summary>
        public void AddAADTTData(int nVehicleClass, int nMonth, int nYear, double dVal)
        {
            AADTTData vcmData = GetAADTTData(nVehicleClass, nMonth, nYear);
            if (vcmData == null)
            {
                vcmData = new AADTTData(nVehicleClass, nMonth, nYear, dVal);
                m_listAADTTData.Add(vcmData);
            }
            else // this class shouldn't be updating same numbers.
                vcmData.aadtValue = dVal;
        }
        public void Clear()
        {
            m_listAADTTData.Clear();
        }

        /// <summary>
        /// Compares all three integer keys exactly and returns the first match, or null when none
        /// matches.
        /// </summary>
        public AADTTData GetAADTTData(int nVehicleClass, int nMonth, int nYear)
        {
            AADTTData vcmdata = null;
            for (int i = 0; i < m_listAADTTData.Count; i++)
            {
                if ((m_listAADTTData[i].classNumber == nVehicleClass) &&
                    (m_listAADTTData[i].month == nMonth) && (m_listAADTTData[i].year == nYear))
                {
                    vcmdata = m_listAADTTData[i];
                    break;
                }
            }
            return vcmdata;
        }
        /// <summary>
        /// Returns the live list, so changes made through it change this object.
        /// </summary>
        public List<AADTTData> GetAll()
        {
            return m_listAADTTData;
        }
    }
}
