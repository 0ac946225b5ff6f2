#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using DarwinObjects;
using MEDesign;

#endregion

namespace DarwinDataObjects
{
    /// <summary>
    /// Continuously reinforced concrete pavement inputs with copying, comparison and range
    /// validation.
    /// </summary>
    public class CRCPObject : DarwinObject, IDarwinComparison, IErrorCheck
    {
        public CRCPObject()
        {
        }
        #region copy contructor
        /// <summary>
        /// The base copy constructor handles the inherited members; this copies only the fields
        /// declared here.
        /// </summary>
        public CRCPObject(CRCPObject crcp)
            : base(crcp)
        {

            m_bIsBonded = crcp.isBonded;
            m_bIsCrackingModel = crcp.isCrackingModel;
            m_dBarDia = crcp.BarDia;
            m_dBaseFriction = crcp.baseFriction;
            m_dBondLossAge = crcp.bondLossAge;
            m_dCurling = crcp.curling;
            m_dDStandDevCrack = crcp.standDevCrack;
            m_dMeanCrack = crcp.meanCrack;
            m_dPass200 = crcp.pass200;
            m_dPercentSteel = crcp.percentSteel;
            m_dSteelDepth = crcp.steelDepth;
            m_nErodibility = crcp.erodibility;
            m_nBaseType = crcp.baseType;
            m_nShoulder = crcp.shoulder;



        }
        #endregion


        #region Variables
        private bool m_bIsCrackingModel;
        private bool m_bIsBonded;

        private double m_dPercentSteel;
        private double m_dBarDia;
        private double m_dSteelDepth;
        private double m_dMeanCrack;
        private double m_dDStandDevCrack;
        private double m_dCurling;
        private double m_dBaseFriction;
        private double m_dBondLossAge;
        private double m_dPass200;

        private int m_nErodibility;
        private int m_nBaseType;
        private int m_nShoulder; 
        #endregion
        #region Public Properties
        /// <summary>
        /// This will determine if the analysis is cracking mode only.
        /// In Australia it is called primary crack form mode. (Rigid)
        /// </summary>
        [ReadOnly(false)]
        public bool isCrackingModel
        {
            get { return m_bIsCrackingModel; }
            set { m_bIsCrackingModel = value; }
        }
        /// <summary>
        /// This is the bond condition between concrete and steel. 
        /// If the analysis is in cracking mode only, the analysis is still calculated. (Rigid)
        /// </summary>
        [ReadOnly(false)]
        public bool isBonded
        {
            get { return m_bIsBonded; }
            set { m_bIsBonded = value; }
        }
        /// <summary>
        /// Users input steel percentage. (Rigid)
        /// </summary>
        [ReadOnly(false)]
        public double percentSteel
        {
            get { return m_dPercentSteel; }
            set { m_dPercentSteel = value; }
        }
        /// <summary>
        /// User steel bar diameter input (Rigid)
        /// </summary>
        [ReadOnly(false)]
        public double BarDia
        {
            get { return m_dBarDia; }
            set { m_dBarDia = value; }
        }
        /// <summary>
        /// User steel depth input (Rigid)
        /// </summary>
        [ReadOnly(false)]
        public double steelDepth
        {
            get { return m_dSteelDepth; }
            set { m_dSteelDepth = value; }
        }
        /// <summary>
        /// Mean crack spacing of the cracked pavement. (Rigid)
        /// </summary>
        [ReadOnly(false)]
        public double meanCrack
        {
            get { return m_dMeanCrack; }
            set { m_dMeanCrack = value; }
        }
        /// <summary>
        /// Standard Deviation of crack spacing of the cracked pavement.
        /// </summary>
        [ReadOnly(false)]
        public double standDevCrack
        {
            get { return m_dDStandDevCrack; }
            set { m_dDStandDevCrack = value; }
        }
        /// <summary>
        /// This is the curing built into the pavement before opening to trffic.
        /// This is a temperature difference term.
        /// </summary>
        [ReadOnly(false)]
        public double curling
        {
            get { return m_dCurling; }
            set { m_dCurling = value; }
        }
        /// <summary>
        /// This is a frictionial term of the underlaying entity. 
        /// This semi-rigid layers modulus.
        /// If this value is too low, Darwin with respond with less
        /// on the strain in the PCC layer
        /// </summary>
        [ReadOnly(false)]
        public double baseFriction
        {
            get { return m_dBaseFriction; }
            set { m_dBaseFriction = value; }
        }
        /// <summary>
        /// Age to lose bonding of the steel reinforcement with the concrete
        /// </summary>
        [ReadOnly(false)]
        public double bondLossAge
        {
            get { return m_dBondLossAge; }
            set { m_dBondLossAge = value; }
        }
        /// <summary>
        /// Percent of material passing the 200 Sieve.
        /// </summary>
        [ReadOnly(false)]
        public double pass200
        {
            get { return m_dPass200; }
            set { m_dPass200 = value; }
        }
        /// <summary>
        /// Base type must match with COVER_BASE_EROD class table
        /// </summary>
        [ReadOnly(false)]
        public int erodibility
        {
            get { return m_nErodibility; }
            set { m_nErodibility = value; }
        }

        /// <summary>
        /// Base type id. This is required to compute curling along with other outputs.
        /// </summary>
        [ReadOnly(false)]
        public int baseType
        {
            get { return m_nBaseType; }
            set { m_nBaseType = value; }
        }
        /// <summary>
        /// Shoulder condition of the concrete pavement.
        /// </summary>
        [ReadOnly(false)]
        public int shoulder
        {
            get { return m_nShoulder; }
            set { m_nShoulder = value; }
        } 
        #endregion

        #region Comparison
        #region IDarwinComparison Members

        public List<DarwinComparisonResult> DarwinCompare(object obj)
        {
            List<DarwinComparisonResult> comparisonResults = new List<DarwinComparisonResult>();

            CRCPObject compareObject = (CRCPObject)obj;

            // When this object's list is set, a null list on the other object is reported as a
            // length mismatch.
            if (propertyLocked != null)
            {


                // Lists of equal length are compared item by item in order, so the same entries in
                // a different order still produce differences.
                if ((compareObject.propertyLocked != null) && (compareObject.propertyLocked.Count == propertyLocked.Count))
                {

                    for (int i = 0; i < compareObject.propertyLocked.Count; i++)
                    {

                        comparisonResults.AddRange(propertyLocked[i].DarwinCompare(compareObject.propertyLocked[i]));
                    }

                }
                else
                {
                    comparisonResults.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch, propertyLocked, compareObject.propertyLocked, new DarwinObjects.DataObjectDisplayRelator(GetType(), null, nameof(propertyLocked), nameof(propertyLocked))));


                }
            }
            // Unlike the locked list, a null on either side is reported as a null mismatch rather
            // than skipped.
            if (stochastic != null && compareObject.stochastic != null)
            {
                if (compareObject.stochastic.Count == stochastic.Count)
                {

                    for (int i = 0; i < compareObject.stochastic.Count; i++)
                    {

                        comparisonResults.AddRange(stochastic[i].DarwinCompare(compareObject.stochastic[i]));
                    }

                }
                else
                {
                    comparisonResults.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch, stochastic, compareObject.stochastic, new DarwinObjects.DataObjectDisplayRelator(GetType(), null, nameof(stochastic), nameof(stochastic))));


                }
            }
            else if (stochastic != null || compareObject.stochastic != null)
            { 
                comparisonResults.Add(new DarwinComparisonResult(ApplicationSetup.ObjectIsNullMessage, stochastic, compareObject.stochastic, new DarwinObjects.DataObjectDisplayRelator(GetType(), null, nameof(stochastic), nameof(stochastic))));

            }



            // The reflection pass runs after the list comparisons, so list results come first in
            // the output.
            comparisonResults.AddRange(CompareProperties(compareObject));



            return comparisonResults;


        }
        /// <summary>
        /// Comparison of properties contained in an instance of a class. Reflection is used to loop through the
        /// properties of this object and compare each value with the value of the same property on comparisonObject.
        /// </summary>
        /// <param name="comparisonObject">Object to compare with.</param>
        /// <returns>List containing information about each comparison </returns>
        private List<DarwinComparisonResult> CompareProperties(CRCPObject comparisonObject)
        {
            List<DarwinComparisonResult> results = new List<DarwinComparisonResult>();

            Type objectType1 = this.GetType();
            Type objectType2 = comparisonObject.GetType();
            if (objectType1 == objectType2)
            {
                System.Reflection.PropertyInfo[] props1 = objectType1.GetProperties();

                foreach (System.Reflection.PropertyInfo property in props1)
                {
                    // Properties with both sides null are skipped; otherwise values are compared
                    // by their string forms.
                    if (objectType1.GetProperty(property.Name).GetValue(this, null) == null && objectType2.GetProperty(property.Name).GetValue(comparisonObject, null) == null)
                        continue;
                    else if ((objectType1.GetProperty(property.Name).GetValue(this, null) == null && objectType2.GetProperty(property.Name).GetValue(comparisonObject, null) != null) ||
                        (objectType1.GetProperty(property.Name).GetValue(this, null) != null && objectType2.GetProperty(property.Name).GetValue(comparisonObject, null) == null))
                    {

                        results.Add(new DarwinComparisonResult(ApplicationSetup.ObjectIsNullMessage, objectType1.GetProperty(property.Name).GetValue(this, null), objectType2.GetProperty(property.Name).GetValue(comparisonObject, null), ApplicationSetup.GetObjectDisplayRelator(GetType(), property.Name)));
                    }

                    else if (objectType1.GetProperty(property.Name).GetValue(this, null).ToString() != objectType2.GetProperty(property.Name).GetValue(comparisonObject, null).ToString())
                    {

                        results.Add(new DarwinComparisonResult(ApplicationSetup.NotEqualMessage, objectType1.GetProperty(property.Name).GetValue(this, null), objectType2.GetProperty(property.Name).GetValue(comparisonObject, null), ApplicationSetup.GetObjectDisplayRelator(GetType(), property.Name)));
                    }
                }
            }
            else
                throw new ArgumentException("Comparison object must be of the same type.", nameof(comparisonObject));

            return results;
        }

        #endregion
        #endregion

        /// <summary>
        /// Range names are looked up under CRCPDesignPropertyGridObject, not this class, so each
        /// property name must match that grid's entries.
        /// </summary>
        public List<ErrorObject> Validate(object ob)
        {
            List<ErrorObject> errors = new List<ErrorObject>();
            List<ErrorObject> upVars = null;
            ErrorObject temp = null;

            temp = (ErrorCheckValue.CheckValue(ob, "CRCPDesignPropertyGridObject", nameof(isBonded), m_bIsBonded, upVars));
            if (temp != null)
                errors.Add(temp);
            temp = (ErrorCheckValue.CheckValue(ob, "CRCPDesignPropertyGridObject", nameof(isCrackingModel), m_bIsCrackingModel, upVars));
            if (temp != null)
                errors.Add(temp);
            // These three names differ from the property names here and must match the range
            // entries of the grid object.
            temp = (ErrorCheckValue.CheckValue(ob, "CRCPDesignPropertyGridObject", "barDiameter", m_dBarDia, upVars));
            if (temp != null)
                errors.Add(temp);
            temp = (ErrorCheckValue.CheckValue(ob, "CRCPDesignPropertyGridObject", "baseSlabFriction", m_dBaseFriction, upVars));
            if (temp != null)
                errors.Add(temp);
            temp = (ErrorCheckValue.CheckValue(ob, "CRCPDesignPropertyGridObject", nameof(bondLossAge), m_dBondLossAge, upVars));
            if (temp != null)
                errors.Add(temp);
            temp = (ErrorCheckValue.CheckValue(ob, "CRCPDesignPropertyGridObject", nameof(curling), m_dCurling, upVars));
            if (temp != null)
                errors.Add(temp);
            temp = (ErrorCheckValue.CheckValue(ob, "CRCPDesignPropertyGridObject", nameof(standDevCrack), m_dDStandDevCrack, upVars));
            if (temp != null)
                errors.Add(temp);
            temp = (ErrorCheckValue.CheckValue(ob, "CRCPDesignPropertyGridObject", nameof(meanCrack), m_dMeanCrack, upVars));
            if (temp != null)
                errors.Add(temp);
            temp = (ErrorCheckValue.CheckValue(ob, "CRCPDesignPropertyGridObject", nameof(pass200), m_dPass200, upVars));
            if (temp != null)
                errors.Add(temp);
            temp = (ErrorCheckValue.CheckValue(ob, "CRCPDesignPropertyGridObject", nameof(percentSteel), m_dPercentSteel, upVars));
            if (temp != null)
                errors.Add(temp);
            temp = (ErrorCheckValue.CheckValue(ob, "CRCPDesignPropertyGridObject", nameof(steelDepth), m_dSteelDepth, upVars));
            if (temp != null)
                errors.Add(temp);
            temp = (ErrorCheckValue.CheckValue(ob, "CRCPDesignPropertyGridObject", nameof(erodibility), m_nErodibility, upVars));
            if (temp != null)
                errors.Add(temp);
            temp = (ErrorCheckValue.CheckValue(ob, "CRCPDesignPropertyGridObject", nameof(baseType), m_nBaseType, upVars));
            if (temp != null)
                errors.Add(temp);
            temp = (ErrorCheckValue.CheckValue(ob, "CRCPDesignPropertyGridObject", "shoulderType", m_nShoulder, upVars));
            if (temp != null)
                errors.Add(temp);


            return errors;
        }

        public override string ToString()
        {
            return displayName + " Revision:" + this.revisionNumber.ToString();
        }


    }
}
