/*
 * Wraps a list of AxlesPerTruck entries in a DarwinObject so the whole set can be compared and
 * validated together. DarwinCompare sorts both lists in place with the entries' own CompareTo,
 * pairs entries by index, then runs a reflection pass over all public properties, including those
 * from DarwinObject. Validate forwards to each entry. Because the sorting happens inside the
 * comparison, calling DarwinCompare reorders both objects' lists.
 */
using System;
using System.Collections.Generic;

namespace DarwinDataObjects
{
    public class AxlesPerTruckMain : DarwinObject, IDarwinComparison, IErrorCheck
    {
        #region Member Variables
        /// <summary>
        /// Starts empty, but the copy constructor and the setter can still make it null.
        /// </summary>
        private List<AxlesPerTruck> m_listAxlesPerTruck = new List<AxlesPerTruck>();
        #endregion

        public AxlesPerTruckMain()
            : base()
        {
        }

        /// <summary>
        /// Deep-copies each entry through the AxlesPerTruck copy constructor. A null source list
        /// stays null.
        /// </summary>
        public AxlesPerTruckMain(AxlesPerTruckMain axlespertruck)
            : base(axlespertruck)
        {
            m_listAxlesPerTruck = axlespertruck.axlesPerTruck?.ConvertAll(a => new AxlesPerTruck(a));

        }

        public List<AxlesPerTruck> axlesPerTruck
        {
            get
            {
                return m_listAxlesPerTruck;
            }
            set
            {
                m_listAxlesPerTruck = value;
            }
        }

        #region DarwinCompare
        public List<DarwinComparisonResult> DarwinCompare(Object obj)
        {
            List<DarwinComparisonResult> rv = new List<DarwinComparisonResult>();
            AxlesPerTruckMain axlepertruck = (AxlesPerTruckMain)obj;

            // The axle lists are sorted in place and compared entry by entry, as the reflected
            // pass below sees only the list's type name.
            if (axlepertruck.axlesPerTruck.Count == this.axlesPerTruck.Count)
            {
                // Sort uses AxlesPerTruck.CompareTo and is not stable. Two entries with the same
                // class and axle count may therefore land in either order before index pairing.
                this.axlesPerTruck.Sort();
                axlepertruck.axlesPerTruck.Sort();
                for (int icount = 0; icount < axlepertruck.axlesPerTruck.Count; icount++)
                {
                    rv.AddRange(this.axlesPerTruck[icount].DarwinCompare(axlepertruck.axlesPerTruck[icount]));
                }
            }
            else
            {
                // With differing lengths no entry is compared, and one result carries both lists.
                // A null list on either side throws NullReferenceException earlier, when Count is
                // read.
                rv.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.ListLengthMismatch, this.axlesPerTruck, axlepertruck.axlesPerTruck, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "axlesPerTruck", "axlesPerTruck")));
            }

            // Runs even when the lengths differ, so the reflected properties are always compared.
            rv.AddRange(this.CompareProperties(axlepertruck));
            return rv;
        }

        /// <summary>
        /// Applies the same text-based reflection comparison as AxlesPerTruck to this type's public
        /// properties, including inherited ones. The comparison object must have exactly the same
        /// runtime type.
        /// </summary>
        private List<DarwinComparisonResult> CompareProperties(AxlesPerTruckMain comparisonObject)
        {
            List<DarwinComparisonResult> rv = new List<DarwinComparisonResult>();
            Type objectType = this.GetType();
            Type comparisonObjectType = comparisonObject.GetType();
            if (objectType == comparisonObjectType)
            {
                System.Reflection.PropertyInfo[] PropertyList = objectType.GetProperties();
                foreach (System.Reflection.PropertyInfo property in PropertyList)
                {
                    if (objectType.GetProperty(property.Name).GetValue(this, null) == null && comparisonObjectType.GetProperty(property.Name).GetValue(comparisonObject, null) == null)
                    {
                        continue;
                    }
                    else if (objectType.GetProperty(property.Name).GetValue(this, null) == null || comparisonObjectType.GetProperty(property.Name).GetValue(comparisonObject, null) == null)
                    {
                        rv.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.ObjectIsNullMessage, objectType.GetProperty(property.Name).GetValue(this, null), comparisonObjectType.GetProperty(property.Name).GetValue(comparisonObject, null), MEDesign.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), property.Name)));
                    }
                    else if (objectType.GetProperty(property.Name).GetValue(this, null).ToString() != comparisonObjectType.GetProperty(property.Name).GetValue(comparisonObject, null).ToString())
                    {
                        rv.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage, objectType.GetProperty(property.Name).GetValue(this, null), comparisonObjectType.GetProperty(property.Name).GetValue(comparisonObject, null), MEDesign.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), property.Name)));
                    }
                    else
                    {
                    }
                }
            }
            else
            {
                throw new System.ArgumentException("Comparison object must be of the same type.", "comparisonObject");
            }
            return rv;
        }
        #endregion

        #region ErrorCheck
        /// <summary>
        /// Flattens each entry's errors in list order. A null list throws NullReferenceException.
        /// </summary>
        public List<ErrorObject> Validate(object ob)
        {
            List<ErrorObject> errorList = new List<ErrorObject>();
            List<ErrorObject> innerErrorList = null;

            foreach (AxlesPerTruck bd in m_listAxlesPerTruck)
            {
                innerErrorList = bd.Validate(ob);
                foreach (ErrorObject error in innerErrorList)
                {
                    errorList.Add(error);
                }
            }
            return errorList;
        }
        #endregion

        /// <summary>
        /// For example, a displayName of "Axles" with revision 2 gives "Axles Revision:2".
        /// </summary>
        public override string ToString()
        {
            return displayName + " Revision:" + revisionNumber;
        }
    }
}
