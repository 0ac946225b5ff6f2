/*
 * Holds one truckAxleConfig value keyed by a vehicle class number and an axle count. CompareTo
 * supplies the natural order that AxlesPerTruckMain uses to sort its lists before pairing entries.
 * DarwinCompare makes two passes: explicit field checks, then a reflection pass over all public
 * properties. Validate checks each field with the generic value check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DarwinDataObjects
{
    public class AxlesPerTruck : IComparable<AxlesPerTruck>, IDarwinComparison, IErrorCheck
    {
        #region Member Variables
        private int m_nClassNumber;
        private int m_nNumberAxle;
        private double m_dTruckAxleConfig;
        #endregion

        public AxlesPerTruck()
        {
        }

        /// <summary>
        /// Copies the three value fields, so the copy is independent of the source. A null source
        /// throws NullReferenceException.
        /// </summary>
        public AxlesPerTruck(AxlesPerTruck axlepertruck)
        {
            m_dTruckAxleConfig = axlepertruck.truckAxleConfig;
            m_nClassNumber = axlepertruck.classNumber;
            m_nNumberAxle = axlepertruck.numberAxle; 
        }

        /// <summary>
        /// Takes the class before the axle count, which is the reverse of AxleLoadDistribution's
        /// constructor.
        /// </summary>
        public AxlesPerTruck(int nClass, int nAxle, double dAxles) 
        {
            m_dTruckAxleConfig = dAxles;
            m_nClassNumber = nClass;
            m_nNumberAxle = nAxle;
        }

        [ReadOnly(false)]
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

        [ReadOnly(false)]
        public int numberAxle
        {
            get
            {
                return m_nNumberAxle;
            }
            set
            {
                m_nNumberAxle = value;
            }
        }

        [ReadOnly(false)]
        public double truckAxleConfig
        {
            get
            {
                return m_dTruckAxleConfig;
            }
            set
            {
                m_dTruckAxleConfig = value;
            }
        }

        #region Equals and CompareTo
        /// <summary>
        /// Orders by the combined key classNumber * 10 + numberAxle, so class dominates: class 9
        /// with 3 axles gives 93, and class 10 with 1 axle gives 101. This matches ordering by
        /// class, then axle count, only while numberAxle stays within 0 to 9; class 5 with 12 axles
        /// gives 62, the same key as class 6 with 2 axles. truckAxleConfig is ignored, and a null
        /// rhs throws NullReferenceException.
        /// </summary>
        public int CompareTo(AxlesPerTruck rhs)
        {
            int thisValue = m_nClassNumber * 10 + m_nNumberAxle;
            int rhsValue = rhs.classNumber * 10 + rhs.numberAxle;
            return thisValue.CompareTo(rhsValue);
        }

        #endregion

        #region DarwinCompare
        /// <summary>
        /// Each explicit check adds a result when its field differs. The reflection pass then
        /// compares the same public properties again by text, so a differing field can appear
        /// twice, once from each pass. A cast to the wrong type throws InvalidCastException.
        /// </summary>
        public List<DarwinComparisonResult> DarwinCompare(Object obj)
        {
            List<DarwinComparisonResult> dcrReturnList = new List<DarwinComparisonResult>();
            AxlesPerTruck axlepertruck = (AxlesPerTruck)obj;

            if (classNumber != axlepertruck.classNumber)
            {
                dcrReturnList.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage, classNumber, axlepertruck.classNumber, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "classNumber", "classNumber")));
            }
            if (numberAxle != axlepertruck.numberAxle )
            {
                dcrReturnList.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage, numberAxle, axlepertruck.numberAxle, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "numberAxle", "numberAxle")));
            }
            if (truckAxleConfig != axlepertruck.truckAxleConfig)
            {
                dcrReturnList.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage, truckAxleConfig, axlepertruck.truckAxleConfig, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "truckAxleConfig", "truckAxleConfig")));
            }
            dcrReturnList.AddRange(this.CompareProperties(axlepertruck));

            return dcrReturnList;
        }

        /// <summary>
        /// Compares every public property by its ToString text after two null checks. The three
        /// properties declared here are value types, so for them the null branches never fire. A
        /// different runtime type, including a subclass, throws ArgumentException.
        /// </summary>
        private List<DarwinComparisonResult> CompareProperties(AxlesPerTruck comparisonObject)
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
        /// Checks truckAxleConfig, then classNumber, then numberAxle with the generic value check.
        /// The inner list passed on is always null.
        /// </summary>
        public List<ErrorObject> Validate(object ob)
        {
            List<ErrorObject> errorList = new List<ErrorObject>();
            List<ErrorObject> innerErrorList = null;
            ErrorObject error = null;

            error = ErrorCheckValue.CheckValue(ob, "AxlesPerTruck", "truckAxleConfig", m_dTruckAxleConfig, innerErrorList);
            if (error != null) errorList.Add(error);
            error = ErrorCheckValue.CheckValue(ob, "AxlesPerTruck", "classNumber", m_nClassNumber, innerErrorList);
            if (error != null) errorList.Add(error);
            error = ErrorCheckValue.CheckValue(ob, "AxlesPerTruck", "numberAxle", m_nNumberAxle, innerErrorList);
            if (error != null) errorList.Add(error);
            return errorList;
        }
        #endregion
    }
}
