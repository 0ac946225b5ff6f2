/*
 * Holds the design inputs for a jointed plain concrete pavement on top of DarwinObject: integer
 * type codes, five flags, dowel, joint, slab and base measurements, and a list of joint lengths.
 * The copy constructor copies the base first and then each field, giving the copy its own
 * joint-length list. DarwinCompare sorts both joint-length lists in place and compares them
 * element by element, then walks the inherited propertyLocked and stochastic lists pairwise, and
 * finally diffs every public property by reflection, returning all differences in one list.
 * Validate sends each field to ErrorCheckValue.CheckValue under "JPCPDesignPropertyGridObject" and
 * collects the non-null results. ToString shows the inherited display name and revision number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Forms;
using MEDesign;
using DarwinObjects;

namespace DarwinDataObjects
{
    /// <summary> Pavement design data object for Jointed Plain Concrete Pavements.  This 
    /// inherits from the DarwinObject class to allow global value tracking.
    /// </summary>
    public class JPCPObject : DarwinObject, IDarwinComparison, IErrorCheck
    {

        #region Standard Methods

        /// <summary>
        /// Leaves the integers at 0, the flags false and the doubles at 0, and starts with an
        /// empty, non-null joint-length list, so DarwinCompare can read its Count.
        /// </summary>
        public JPCPObject()
            : base()
        { }

        /// <summary>
        /// Copies the fields after the base copy. The jointlengths list is copied, so changing it
        /// through either object leaves the other as it was.
        /// </summary>
        public JPCPObject(JPCPObject jpcp)
            : base(jpcp)
        {
            m_bIsBonded       = jpcp.isBonded;
            m_bIsDoweld       = jpcp.isDoweld;
            m_bIsRandom       = jpcp.isRandom;
            m_bIsTied         = jpcp.isTied;
            m_bIsWidened      = jpcp.isWidened;
            m_dBaseFriction   = jpcp.baseFriction;
            m_dBondLossAge    = jpcp.bondLossAge;
            m_dCurling        = jpcp.curling;
            m_dDeflectLTE     = jpcp.deflectLTE;
            m_dDowelDiameter  = jpcp.dowelDiameter;
            m_dDowelSpacing   = jpcp.dowelSpacing;
            // The null-conditional copy leaves the copy's list null when the source list is null
            // instead of throwing.
            m_djointlengths   = jpcp.jointlengths?.ToList();
            m_dJointSpacing   = jpcp.jointSpacing;
            m_dPass200Base    = jpcp.pass200Base;
            m_dSlabWidth      = jpcp.slabWidth;
            m_nBaseType       = jpcp.baseType;
            m_nErodibility    = jpcp.erodibility;
            m_nSealantType    = jpcp.sealantType;
        }

        #endregion // Standard Methods

        /// <summary>
        /// The integer codes and measurements are stored without range checks here; Validate passes
        /// each one to ErrorCheckValue.CheckValue.
        /// </summary>
        [ReadOnly(false)]
        private int m_nSealantType;        
        [ReadOnly(false)]
        public int sealantType
        {
            get { return m_nSealantType; }
            set { m_nSealantType = value; }
        }

        [ReadOnly(false)]
        private int m_nBaseType;
        [ReadOnly(false)]
        public int baseType
        {
            get { return m_nBaseType; }
            set { m_nBaseType = value; }
        }

        [ReadOnly(false)]
        private int m_nErodibility;
        [ReadOnly(false)]
        public int erodibility
        {
            get { return m_nErodibility; }
            set { m_nErodibility = value; }
        }

        #region Boolean Value Accessors
       
        [ReadOnly(false)]
        private bool m_bIsDoweld = false;        
        [ReadOnly(false)]
        public bool isDoweld
        {
            get { return m_bIsDoweld; }
            set { m_bIsDoweld = value; }
        }

        [ReadOnly(false)]
        private bool m_bIsWidened = false;
        [ReadOnly(false)]
        public bool isWidened
        {
            get { return m_bIsWidened; }
            set { m_bIsWidened = value; }
        }

        [ReadOnly(false)]
        private bool m_bIsBonded = false;
        [ReadOnly(false)]
        public bool isBonded
        {
            get { return m_bIsBonded; }
            set { m_bIsBonded = value; }
        }

        [ReadOnly(false)]
        private bool m_bIsRandom = false;
        [ReadOnly(false)]
        public bool isRandom
        {
            get { return m_bIsRandom; }
            set { m_bIsRandom = value; }
        }

        [ReadOnly(false)]
        private bool m_bIsTied = false;
        [ReadOnly(false)]        
        public bool isTied
        {
            get { return m_bIsTied; }
            set { m_bIsTied = value; }
        }

        #endregion // Boolean Value Accessors

        #region Double Value Accessors

        [ReadOnly(false)]
        private double m_dDowelSpacing;        
        [ReadOnly(false)]
        public double dowelSpacing
        {
            get { return m_dDowelSpacing; }
            set { m_dDowelSpacing = value; }
        }

        [ReadOnly(false)]
        private double m_dDowelDiameter;        
        [ReadOnly(false)]
        public double dowelDiameter
        {
            get { return m_dDowelDiameter; }
            set { m_dDowelDiameter = value; }
        }

        [ReadOnly(false)]
        private double m_dJointSpacing;
        [ReadOnly(false)]
        public double jointSpacing
        {
            get { return m_dJointSpacing; }
            set { m_dJointSpacing = value; }
        }

        [ReadOnly(false)]
        private double m_dDeflectLTE;
        [ReadOnly(false)]
        public double deflectLTE
        {
            get { return m_dDeflectLTE; }
            set { m_dDeflectLTE = value; }
        }

        [ReadOnly(false)]
        private double m_dSlabWidth;
        [ReadOnly(false)]
        public double slabWidth
        {
            get { return m_dSlabWidth; }
            set { m_dSlabWidth = value; }
        }

        [ReadOnly(false)]
        private double m_dBaseFriction;        
        [ReadOnly(false)]
        public double baseFriction
        {
            get { return m_dBaseFriction; }
            set { m_dBaseFriction = value; }
        }

        [ReadOnly(false)]
        private double m_dBondLossAge = 0.0;
        [ReadOnly(false)]
        public double bondLossAge
        {
            get { return m_dBondLossAge; }
            set { m_dBondLossAge = value; }
        }

        [ReadOnly(false)]
        private double m_dCurling = 0.0;        
        [ReadOnly(false)]
        public double curling
        {
            get { return m_dCurling; }
            set { m_dCurling = value; }
        }

        [ReadOnly(false)]
        private double m_dPass200Base;        
        [ReadOnly(false)]
        public double pass200Base
        {
            get { return m_dPass200Base; }
            set { m_dPass200Base = value; }
        }

        #endregion // Double Value Accessors

        #region List Value Accessors

        /// <summary>
        /// The setter stores the list reference it is given, so the caller and this object share
        /// it; a null list makes DarwinCompare throw when it reads Count.
        /// </summary>
        [ReadOnly(false)]
        private List<double> m_djointlengths = new List<double>();
        [ReadOnly(false)]
        public List<double> jointlengths
        {
            get { return m_djointlengths; }
            set { m_djointlengths = value; }
        }

        #endregion // List Value Accessors

        #region IDarwinComparison

        /// <summary>
        /// Results are appended in a fixed order: joint lengths, then propertyLocked, then
        /// stochastic, then every public property by reflection.
        /// </summary>
        public List<DarwinComparisonResult> DarwinCompare(object obj)
        {
            List<DarwinComparisonResult> aRet = new List<DarwinComparisonResult>();

            // A null argument fails at the first access to compareMe.jointlengths with a
            // NullReferenceException; an argument of another type fails this cast.
            JPCPObject compareMe = (JPCPObject)obj;

            // Equal counts are compared after sorting, so {15, 12} against {12, 15} gives no
            // result, while different counts add a single ListLengthMismatch and skip element
            // comparison.
            if (jointlengths.Count == compareMe.jointlengths.Count)
            {
                // Sort the list so that the tests are comparable across objects.
                jointlengths.Sort();
                // Sorting changes both objects, including the argument's list, so their joint
                // lengths stay in ascending order after any comparison.
                compareMe.jointlengths.Sort();

                // Compare each list to the object.
                for (int i = 0; i < jointlengths.Count; i++)
                {
                    // Each differing index adds its own result carrying both whole lists, e.g.
                    // {12, 15} against {13, 16} adds two results.
                    if (jointlengths[i] != compareMe.jointlengths[i])
                        aRet.Add(new DarwinComparisonResult(ApplicationSetup.NotEqualMessage,
                            jointlengths, compareMe.jointlengths, new DataObjectDisplayRelator(this.GetType(), null, "jointlengths", "jointlengths")));
                }
            }
            else
            {
                aRet.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch,
                            jointlengths, compareMe.jointlengths, new DataObjectDisplayRelator(this.GetType(), null, "jointlengths", "jointlengths")));
            }

            // Method Variable comparison.
            #region PropertiesLocked
            if (propertyLocked != null)
            {
                // Checked only when this side's propertyLocked is not null. A null on the other
                // side is reported as a length mismatch.
                if ((compareMe.propertyLocked != null) && (compareMe.propertyLocked.Count == propertyLocked.Count))
                {
                    // Loop and compare each sub property. This dives all the way down through the methods.
                    for (int i = 0; i < compareMe.propertyLocked.Count; i++)
                    {
                        // Items are paired by position, so two lists with the same entries in a
                        // different order report differences from their item-level comparisons.
                        aRet.AddRange(propertyLocked[i].DarwinCompare(compareMe.propertyLocked[i]));
                    }

                }
                else
                {
                    // Property Locked Mismatch.
                    aRet.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch,
                    propertyLocked, compareMe.propertyLocked, new DataObjectDisplayRelator(this.GetType(), null, "propertyLocked", "propertyLocked")));
                }
            }
            #endregion

            #region Stochastic
            // Unlike propertyLocked, both sides are checked for null here: both non-null compares
            // counts and items, exactly one null adds an ObjectIsNullMessage result, and both null
            // adds nothing.
            if (stochastic != null && compareMe.stochastic != null)
            {
                if (compareMe.stochastic.Count == stochastic.Count)
                {
                    // Loop and compare each sub property. This dives all the way down through the methods.
                    for (int i = 0; i < compareMe.stochastic.Count; i++)
                    {
                        // Each stochastic item's own DarwinCompare result list is appended in
                        // index order.
                        aRet.AddRange(stochastic[i].DarwinCompare(compareMe.stochastic[i]));
                    }

                }
                else
                {
                    // Stochastic Mismatch.
                    aRet.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch,
                    stochastic, compareMe.stochastic, new DataObjectDisplayRelator(this.GetType(), null, "stochastic", "stochastic")));
                }
            }
            // Make sure at least one isn't null.
            else if (stochastic != null || compareMe.stochastic != null)
            {
                // Stochastic NULL Mismatch.
                aRet.Add(new DarwinComparisonResult(ApplicationSetup.ObjectIsNullMessage,
                stochastic, compareMe.stochastic, new DataObjectDisplayRelator(this.GetType(), null, "stochastic", "stochastic")));
            }
            #endregion

            // This reflection pass also reaches jointlengths, but two non-null lists have the same
            // type-name ToString text and so match, leaving value differences to the sorted
            // element loop above.
            aRet.AddRange(CompareProperties(compareMe));
            
            return aRet;
        }

        #region Private Methods

        /// <summary>
        /// Reads every public property of the runtime type, inherited ones included, and compares
        /// the pair by their ToString text, so two doubles match when they print the same.
        /// </summary>
        private List<DarwinComparisonResult> CompareProperties(JPCPObject comparisonObject)
        {
            List<DarwinComparisonResult> aReturn = new List<DarwinComparisonResult>();

            System.Type objectType = this.GetType();
            System.Type comparisonType = comparisonObject.GetType();

            

            // Make sure both objects are the same.
            if (objectType == comparisonType)
            {
                // Loop through the property info of each type.
                System.Reflection.PropertyInfo[] aProps = objectType.GetProperties();
                foreach (System.Reflection.PropertyInfo pInfo in aProps)
                {
                    // Both values null counts as equal; exactly one null adds an
                    // ObjectIsNullMessage result with the two values.
                    if (objectType.GetProperty(pInfo.Name).GetValue(this, null) == null && comparisonType.GetProperty(pInfo.Name).GetValue(comparisonObject, null) == null)
                    {
                    }
                    else if (objectType.GetProperty(pInfo.Name).GetValue(this, null) == null || comparisonType.GetProperty(pInfo.Name).GetValue(comparisonObject, null) == null)
                    {
                        aReturn.Add(new DarwinComparisonResult(ApplicationSetup.ObjectIsNullMessage,
                            objectType.GetProperty(pInfo.Name).GetValue(this, null), comparisonType.GetProperty(pInfo.Name).GetValue(comparisonObject, null),
                            ApplicationSetup.GetObjectDisplayRelator(this.GetType(), pInfo.Name)));
                    }
                    else if (objectType.GetProperty(pInfo.Name).GetValue(this, null).ToString() != comparisonType.GetProperty(pInfo.Name).GetValue(comparisonObject, null).ToString())
                    {
                        // Variable is different.  Display what it is different from.
                        aReturn.Add(new DarwinComparisonResult(ApplicationSetup.NotEqualMessage,
                            objectType.GetProperty(pInfo.Name).GetValue(this, null), comparisonType.GetProperty(pInfo.Name).GetValue(comparisonObject, null),
                            ApplicationSetup.GetObjectDisplayRelator(this.GetType(), pInfo.Name)));
                    }
                    else
                    {
                        // Variables are equal.
                    }
                }
            }
            else
            {
                // Reached only when the runtime types differ, which after the cast in
                // DarwinCompare means one side is a subclass of JPCPObject.
                throw new ArgumentException("Comparison object must be of the same type.", "comparisonObject");
            }


            return aReturn;
        }

        #endregion // Private Methods

        #endregion // IDarwinComparison

        /// <summary>
        /// Each field is checked under "JPCPDesignPropertyGridObject" with the property names
        /// written as they are here, and results keep this call order.
        /// </summary>
        public List<ErrorObject> Validate(object ob)
        {
            List<ErrorObject> aReturn = new List<ErrorObject>();
            // Stays null and is passed as null to every CheckValue call below.
            List<ErrorObject> aSubErrors = null;
            ErrorObject retVal = null;

            #region Variable Check

            

            // Check Variables.
            retVal = ErrorCheckValue.CheckValue(ob, "JPCPDesignPropertyGridObject", "isBonded", m_bIsBonded, aSubErrors);
            if (retVal != null)
                aReturn.Add(retVal);
            retVal = ErrorCheckValue.CheckValue(ob, "JPCPDesignPropertyGridObject", "isDoweld", m_bIsDoweld, aSubErrors);
            if (retVal != null)
                aReturn.Add(retVal);
            retVal = ErrorCheckValue.CheckValue(ob, "JPCPDesignPropertyGridObject", "isRandom", m_bIsRandom, aSubErrors);
            if (retVal != null)
                aReturn.Add(retVal);
            retVal = ErrorCheckValue.CheckValue(ob, "JPCPDesignPropertyGridObject", "isTied", m_bIsTied, aSubErrors);
            if (retVal != null)
                aReturn.Add(retVal);
            retVal = ErrorCheckValue.CheckValue(ob, "JPCPDesignPropertyGridObject", "isWidened", m_bIsWidened, aSubErrors);
            if (retVal != null)
                aReturn.Add(retVal);
            retVal = ErrorCheckValue.CheckValue(ob, "JPCPDesignPropertyGridObject", "baseFriction", m_dBaseFriction, aSubErrors);
            if (retVal != null)
                aReturn.Add(retVal);
            retVal = ErrorCheckValue.CheckValue(ob, "JPCPDesignPropertyGridObject", "bondLossAge", m_dBondLossAge, aSubErrors);
            if (retVal != null)
                aReturn.Add(retVal);
            retVal = ErrorCheckValue.CheckValue(ob, "JPCPDesignPropertyGridObject", "curling", m_dCurling, aSubErrors);
            if (retVal != null)
                aReturn.Add(retVal);
            retVal = ErrorCheckValue.CheckValue(ob, "JPCPDesignPropertyGridObject", "deflectLTE", m_dDeflectLTE, aSubErrors);
            if (retVal != null)
                aReturn.Add(retVal);
            retVal = ErrorCheckValue.CheckValue(ob, "JPCPDesignPropertyGridObject", "dowelDiameter", m_dDowelDiameter, aSubErrors);
            if (retVal != null)
                aReturn.Add(retVal);
            retVal = ErrorCheckValue.CheckValue(ob, "JPCPDesignPropertyGridObject", "dowelSpacing", m_dDowelSpacing, aSubErrors);
            if (retVal != null)
                aReturn.Add(retVal);
            // The whole joint-length list is passed as one value, so any error it raises is a
            // single entry in the result.
            retVal = ErrorCheckValue.CheckValue(ob, "JPCPDesignPropertyGridObject", "jointlengths", m_djointlengths, aSubErrors);
            if (retVal != null)
                aReturn.Add(retVal);
            retVal = ErrorCheckValue.CheckValue(ob, "JPCPDesignPropertyGridObject", "jointSpacing", m_dJointSpacing, aSubErrors);
            if (retVal != null)
                aReturn.Add(retVal);
            retVal = ErrorCheckValue.CheckValue(ob, "JPCPDesignPropertyGridObject", "pass200Base", m_dPass200Base, aSubErrors);
            if (retVal != null)
                aReturn.Add(retVal);
            retVal = ErrorCheckValue.CheckValue(ob, "JPCPDesignPropertyGridObject", "slabWidth", m_dSlabWidth, aSubErrors);
            if (retVal != null)
                aReturn.Add(retVal);
            retVal = ErrorCheckValue.CheckValue(ob, "JPCPDesignPropertyGridObject", "baseType", m_nBaseType, aSubErrors);
            if (retVal != null)
                aReturn.Add(retVal);
            retVal = ErrorCheckValue.CheckValue(ob, "JPCPDesignPropertyGridObject", "erodibility", m_nErodibility, aSubErrors);
            if (retVal != null)
                aReturn.Add(retVal);            
            retVal = ErrorCheckValue.CheckValue(ob, "JPCPDesignPropertyGridObject", "sealantType", m_nSealantType, aSubErrors);
            if (retVal != null)
                aReturn.Add(retVal);
            #endregion // Variable Check
            

            // An empty list means every field passed its check.
            return aReturn;
        }



        /// <summary>
        /// For example, a display name of "Design A" with revision 3 gives "Design A Revision:3".
        /// </summary>
        public override string ToString()
        {
            return this.displayName + " Revision:" + this.revisionNumber.ToString();
        }
    }
}
