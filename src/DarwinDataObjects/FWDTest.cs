/*
 * Holds one record of an FWD list with the fields layerNumber, modulus, poissons, thickness,
 * unitWeight and isAspahlt, all value types. DarwinCompare reports differences through a
 * reflection pass over the public properties. Validate checks each of the six values under the
 * object name "FWDPropertyGridObject", the same name FWD uses for its own fields. FWD copies,
 * compares and validates its tests through these members one at a time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;
using DarwinObjects;
using MD = MEDesign;

namespace DarwinDataObjects
{
    public class FWDTest : IDarwinComparison, IErrorCheck
    {
        /// <summary>
        /// The fields default to zero and false, and the parameterless constructor sets nothing, so
        /// a new test starts with layerNumber 0, modulus 0 and isAspahlt false.
        /// </summary>
        int m_nLayerNumber;
        double m_dModulus;
        double m_dPoissons;
        double m_dThickness;
        double m_dUnitWeight;
        bool m_bIsAsphalt;

        public FWDTest()
        {

        }

        /// <summary>
        /// Copies all six values; since they are all value types, the copy shares no state with
        /// fwdtest.
        /// </summary>
        public FWDTest(FWDTest fwdtest)
        {
            m_dModulus = fwdtest.modulus;
            m_nLayerNumber = fwdtest.layerNumber;
            m_dPoissons = fwdtest.poissons;
            m_dThickness = fwdtest.thickness;
            m_dUnitWeight = fwdtest.unitWeight;
            m_bIsAsphalt = fwdtest.isAspahlt;
        }
 
        [ReadOnly(false)]
        public int layerNumber
        {
            get
            {
                return m_nLayerNumber;
            }
            set
            {
                m_nLayerNumber = value;
            }
        }

        [ReadOnly(false)]
        public double modulus
        {
            get
            {
                return m_dModulus;
            }
            set
            {
                m_dModulus = value;
            }
        }

        [ReadOnly(false)]
        public double poissons
        {
            get
            {
                return m_dPoissons;
            }
            set
            {
                m_dPoissons = value;
            }
        }

        [ReadOnly(false)]
        public double thickness
        {
            get
            {
                return m_dThickness;
            }
            set
            {
                m_dThickness = value;
            }
        }

        [ReadOnly(false)]
        public double unitWeight
        {
            get
            {
                return m_dUnitWeight;
            }
            set
            {
                m_dUnitWeight = value;
            }
        }


        [ReadOnly(false)]
        public bool isAspahlt
        {
            get
            {
                return m_bIsAsphalt;
            }
            set
            {
                m_bIsAsphalt = value;
            }
        }

        #region IDarwinComparison Members

        /// <summary>
        /// Only delegates to CompareProperties. obj must be an FWDTest, or the cast throws, and a
        /// null obj throws once CompareProperties calls GetType on it.
        /// </summary>
        public List<DarwinComparisonResult> DarwinCompare(Object obj)
        {
            List<DarwinComparisonResult> ObjectErrorList = new List<DarwinComparisonResult>();

            FWDTest comparisonObject = (FWDTest)obj;

            ObjectErrorList.AddRange(this.CompareProperties(comparisonObject));

            return ObjectErrorList;
        }

        /// <summary>
        /// Every public property here is an int, double or bool, so the boxed values are never null
        /// and the two null branches are not taken; each property is decided by its ToString text.
        /// Example: modulus 500 against 500.5 compares "500" with "500.5" and adds one
        /// NotEqualMessage result that holds both boxed values and the display relator for modulus.
        /// </summary>
        private List<DarwinComparisonResult> CompareProperties(FWDTest comparisonObject)
        {
            List<DarwinComparisonResult> ObjectErrorList = new List<DarwinComparisonResult>();

            System.Type x = this.GetType();
            System.Type y = comparisonObject.GetType();
            // The types match unless comparisonObject is a subclass of FWDTest, in which case
            // ArgumentException is thrown.
            if (x == y)
            {
                System.Reflection.PropertyInfo[] itemInfo = x.GetProperties();
                foreach (System.Reflection.PropertyInfo itemPropInfo in itemInfo)
                {
                    if (x.GetProperty(itemPropInfo.Name).GetValue(this, null) == null && y.GetProperty(itemPropInfo.Name).GetValue(comparisonObject, null) == null)
                    {
                        // it's means the property is not used, so move on
                    }
                    else if (x.GetProperty(itemPropInfo.Name).GetValue(this, null) == null || y.GetProperty(itemPropInfo.Name).GetValue(comparisonObject, null) == null)
                    {
                        ObjectErrorList.Add(new DarwinComparisonResult(MD.ApplicationSetup.ObjectIsNullMessage, x.GetProperty(itemPropInfo.Name).GetValue(this, null), y.GetProperty(itemPropInfo.Name).GetValue(comparisonObject, null), MD.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), itemPropInfo.Name)));
                    }
                    // If both objects are strings simply compare them because they are the same type
                    else if (x.GetProperty(itemPropInfo.Name).GetValue(this, null).ToString() != y.GetProperty(itemPropInfo.Name).GetValue(comparisonObject, null).ToString())
                    {
                        ObjectErrorList.Add(new DarwinComparisonResult(MD.ApplicationSetup.NotEqualMessage, x.GetProperty(itemPropInfo.Name).GetValue(this, null), y.GetProperty(itemPropInfo.Name).GetValue(comparisonObject, null), MD.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), itemPropInfo.Name)));
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            else
            {
                throw new ArgumentException("Comparison object must be of the same type.", "comparisonObject");
            }
            return ObjectErrorList;
        }
        #endregion

        #region IErrorCheck Members

        /// <summary>
        /// Runs six checks in the order modulus, layerNumber, poissons, thickness, unitWeight,
        /// isAspahlt and appends each non-null result; relatedObjects stays null throughout. The
        /// property name passed for the flag is "isAspahlt", spelled as the property is.
        /// </summary>
        public List<ErrorObject> Validate(Object ob)
        {
            List<ErrorObject> errorObject = new List<ErrorObject>();

            List<ErrorObject> relatedObjects = null;

            ErrorObject error = null;

            /// Modulus
            error = ErrorCheckValue.CheckValue(ob, "FWDPropertyGridObject", "modulus", this.m_dModulus, relatedObjects);
            if (error != null)
                errorObject.Add(error);

            /// Layer Number
            error = ErrorCheckValue.CheckValue(ob, "FWDPropertyGridObject", "layerNumber", this.m_nLayerNumber, relatedObjects);
            if (error != null)
                errorObject.Add(error);

            /// Poissons
            error = ErrorCheckValue.CheckValue(ob, "FWDPropertyGridObject", "poissons", this.m_dPoissons, relatedObjects);
            if (error != null)
                errorObject.Add(error);

            /// Thickness
            error = ErrorCheckValue.CheckValue(ob, "FWDPropertyGridObject", "thickness", this.m_dThickness, relatedObjects);
            if (error != null)
                errorObject.Add(error);

            /// Unit Weight
            error = ErrorCheckValue.CheckValue(ob, "FWDPropertyGridObject", "unitWeight", this.m_dUnitWeight, relatedObjects);
            if (error != null)
                errorObject.Add(error);

            /// Is Asphalt
            error = ErrorCheckValue.CheckValue(ob, "FWDPropertyGridObject", "isAspahlt", this.m_bIsAsphalt, relatedObjects);
            if (error != null)
                errorObject.Add(error);

            return errorObject;

        }

        #endregion
    }
}
