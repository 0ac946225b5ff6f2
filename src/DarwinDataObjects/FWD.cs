/*
 * Holds a list of FWDTest records together with location, frequency, surface and air temperature,
 * the useTest and isAverage flags and subgradeK, on top of the DarwinObject base. A new instance
 * gets its temperature and subgradeK defaults from the application's unit type, while the copy
 * constructor takes every value from the source. DarwinCompare walks the test list and the base's
 * propertyLocked and stochastic lists element by element, then compares every public property by
 * its string form. Validate checks five scalar values and then gathers the errors of each FWDTest
 * in list order.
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
    /// <summary>
    /// Summary description for FWD.
    /// </summary>
    public class FWD : DarwinObject, IDarwinComparison, IErrorCheck
    {
        /// <summary>
        /// The default constructor leaves this list non-null, but the copy constructor leaves it
        /// null when the source list is null. DarwinCompare and Validate read it without a null
        /// check.
        /// </summary>
        private List<FWDTest> m_listFWDTest = new List<FWDTest>();
        private string strLocation = "";
        /// <summary>
        /// These initializers match the imperial branch of the default constructor, which
        /// overwrites the temperatures and subgradeK either way; frequency stays 25 in both unit
        /// systems.
        /// </summary>
        private double m_dFrequency = 25;
        private double m_dSurfaceTemperature = 76;
        private double m_dAirTemperature = 68;
        private Boolean m_bUseTest = true;
        private Boolean m_bIsAverage = false;
        private double m_dSubgradeK = 200;

        public FWD()
        {
            // status is a base member; every FWD built this way starts with the value 2.
            this.status = 2;
            // Metric units give 25, 20 and 74 for surface temperature, air temperature and
            // subgradeK; any other unit type gives 76, 68 and 200.
            if (MD.ApplicationSetup.UnitType == MD.eUnitType.METRIC)
            {
                this.m_dSurfaceTemperature = 25;
                this.m_dAirTemperature = 20;
                this.m_dSubgradeK = 74;
            }
            else
            {
                this.m_dSurfaceTemperature = 76;
                this.m_dAirTemperature = 68;
                this.m_dSubgradeK = 200;
            }
        }

        /// <summary>
        /// Copies the base state, the test list, location, frequency, temperatures, the flags and
        /// subgradeK. The list is duplicated with a copy of each test.
        /// </summary>
        public FWD(FWD fwd)
            : base(fwd)
        {
            // ConvertAll builds a new list with one FWDTest copy per entry, so edits to the copy's
            // tests do not reach the source. A null source list stays null.
            m_listFWDTest = fwd.fwdTest?.ConvertAll(t => new FWDTest(t));
            strLocation = fwd.location;
            m_dFrequency = fwd.frequency;
            m_dSurfaceTemperature = fwd.surfaceTemperature;
            m_dAirTemperature = fwd.airTemperature;
            m_bUseTest = fwd.useTest;
            m_bIsAverage = fwd.isAverage;
            m_dSubgradeK = fwd.subgradeK;
        }

        public List<FWDTest> fwdTest
        {
            get
            {
                return m_listFWDTest;
            }
            set
            {
                m_listFWDTest = value;
            }
        }

        [ReadOnly(false)]
        public string location
        {
            get
            {
                return strLocation;
            }
            set
            {
                strLocation = value;
            }
        }

        [ReadOnly(false)]
        public double frequency
        {
            get
            {
                return m_dFrequency;
            }
            set
            {
                m_dFrequency = value;
            }
        }

        [ReadOnly(false)]
        public double surfaceTemperature
        {
            get
            {
                return m_dSurfaceTemperature;
            }
            set
            {
                m_dSurfaceTemperature = value;
            }
        }

        [ReadOnly(false)]
        public double airTemperature
        {
            get
            {
                return m_dAirTemperature;
            }
            set
            {
                m_dAirTemperature = value;
            }
        }

        [ReadOnly(false)]
        public bool useTest
        {
            get
            {
                return m_bUseTest;
            }
            set
            {
                m_bUseTest = value;
            }
        }
        [ReadOnly(false)]
        public bool isAverage
        {
            get
            {
                return m_bIsAverage;
            }
            set
            {
                m_bIsAverage = value;
            }
        }

        public double subgradeK
        {
            get
            {
                return m_dSubgradeK;
            }
            set
            {
                m_dSubgradeK = value;
            }
        }

        #region IDarwinComparison Members

        /// <summary>
        /// Results come in a fixed order: the test list, then propertyLocked, then stochastic, then
        /// the reflected property pass. obj must be an FWD, or the cast throws.
        /// </summary>
        public List<DarwinComparisonResult> DarwinCompare(Object obj)
        {
            List<DarwinComparisonResult> ObjectErrorList = new List<DarwinComparisonResult>();

            FWD comparisonObject = (FWD)obj;

            // Check Darwin blocks
            if (this.fwdTest.Count == comparisonObject.fwdTest.Count)
            {
                // With equal counts, test i is compared against test i, so order matters: the same
                // tests in a different order are reported as field differences.
                for (int i = 0; i < comparisonObject.fwdTest.Count; i++)
                {
                    ObjectErrorList.AddRange(this.fwdTest[i].DarwinCompare(comparisonObject.fwdTest[i]));
                }
            }
            else
            {
                // Unequal counts give this single ListLengthMismatch result, and no test is
                // compared one by one.
                ObjectErrorList.Add(new DarwinComparisonResult(MD.ApplicationSetup.ListLengthMismatch, this.fwdTest, comparisonObject.fwdTest, new DataObjectDisplayRelator(this.GetType(), null, "fwdTest", "fwdTest")));
            }

            // Check Darwin blocks
            if (this.propertyLocked != null)
            {
                // A null propertyLocked on the other object is reported as a length mismatch.
                if ((comparisonObject.propertyLocked != null) && (comparisonObject.propertyLocked.Count == this.propertyLocked.Count))
                {
                    // propertyLocked is compared only when this object's list is non-null. If this
                    // side is null, nothing is reported, even when the other side has entries.
                    for (int i = 0; i < comparisonObject.propertyLocked.Count; i++)
                    {
                        ObjectErrorList.AddRange(this.propertyLocked[i].DarwinCompare(comparisonObject.propertyLocked[i]));
                    }
                }
                else
                {
                    ObjectErrorList.Add(new DarwinComparisonResult(MD.ApplicationSetup.ListLengthMismatch, this.propertyLocked, comparisonObject.propertyLocked, new DataObjectDisplayRelator(this.GetType(), null, "propertyLocked", "propertyLocked")));
                }
            }

            // Both null gives no result; when both are present, the counts are compared first and
            // then the lists element by element.
            if (this.stochastic != null && comparisonObject.stochastic != null)
            {
                if (comparisonObject.stochastic.Count == this.stochastic.Count)
                {
                    for (int i = 0; i < comparisonObject.stochastic.Count; i++)
                    {
                        ObjectErrorList.AddRange(this.stochastic[i].DarwinCompare(comparisonObject.stochastic[i]));
                    }
                }
                else
                {
                    ObjectErrorList.Add(new DarwinComparisonResult(MD.ApplicationSetup.ListLengthMismatch, this.stochastic, comparisonObject.stochastic, new DataObjectDisplayRelator(this.GetType(), null, "stochastic", "stochastic")));
                }
            }
            else if (this.stochastic != null || comparisonObject.stochastic != null) // if one is null, but the other is not, issue an object is null error
            {
                ObjectErrorList.Add(new DarwinComparisonResult(MD.ApplicationSetup.ObjectIsNullMessage, this.stochastic, comparisonObject.stochastic, new DataObjectDisplayRelator(this.GetType(), null, "stochastic", "stochastic")));
            }


            // This pass also sees list-valued properties such as fwdTest. A list's ToString gives
            // its type name, so here a list is reported only when exactly one side is null; its
            // contents were compared above.
            ObjectErrorList.AddRange(this.CompareProperties(comparisonObject));

            return ObjectErrorList;
        }

        /// <summary>
        /// Reads every public property of the runtime type by reflection, including those inherited
        /// from DarwinObject. Both values null is skipped, one null gives ObjectIsNullMessage, and
        /// otherwise the values are compared by their ToString text. Example: useTest true against
        /// false compares "True" with "False" and adds one NotEqualMessage. A subclass instance
        /// makes the types differ and throws ArgumentException.
        /// </summary>
        private List<DarwinComparisonResult> CompareProperties(FWD comparisonObject)
        {
            List<DarwinComparisonResult> ObjectErrorList = new List<DarwinComparisonResult>();

            System.Type x = this.GetType();
            System.Type y = comparisonObject.GetType();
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
        /// Checks frequency, surfaceTemperature, airTemperature, useTest and isAverage under the
        /// object name "FWDPropertyGridObject", then appends each test's own Validate results.
        /// location and subgradeK are not checked here.
        /// </summary>
        public List<ErrorObject> Validate(Object ob)
        {
            List<ErrorObject> errorObject = new List<ErrorObject>();

            List<ErrorObject> relatedObjects = null;
            ErrorObject error = null;

            /// Frequency
            error = ErrorCheckValue.CheckValue(ob, "FWDPropertyGridObject", "frequency", this.m_dFrequency, relatedObjects);
            if (error != null)
                errorObject.Add(error);

            /// Surface Temperature
            error = ErrorCheckValue.CheckValue(ob, "FWDPropertyGridObject", "surfaceTemperature", this.m_dSurfaceTemperature, relatedObjects);
            if (error != null)
                errorObject.Add(error);

            /// Air Temperature
            error = ErrorCheckValue.CheckValue(ob, "FWDPropertyGridObject", "airTemperature", this.m_dAirTemperature, relatedObjects);
            if (error != null)
                errorObject.Add(error);

            /// Use Test
            error = ErrorCheckValue.CheckValue(ob, "FWDPropertyGridObject", "useTest", this.m_bUseTest, relatedObjects);
            if (error != null)
                errorObject.Add(error);

            /// Is Average
            error = ErrorCheckValue.CheckValue(ob, "FWDPropertyGridObject", "isAverage", this.m_bIsAverage, relatedObjects);
            if (error != null)
                errorObject.Add(error);

            /// FWD Tests
            foreach (FWDTest fwdTest in this.m_listFWDTest)
            {
                // Each FWDTest is validated against the same ob, and its errors follow the scalar
                // errors in list order.
                relatedObjects = fwdTest.Validate(ob);
                foreach (ErrorObject errorCheckObject in relatedObjects)
                {
                    errorObject.Add(errorCheckObject);
                }
            }

            return errorObject;

        }

        #endregion
    }
}
