/*
 * Holds one design object's rehabilitation inputs: flags, integer levels and double amounts, plus
 * a default that depends on the unit setting. It also offers a field-by-field copy, a diff against
 * another instance and a per-field validation pass. A new object takes its defaults from the field
 * initialisers, and the parameterless constructor then adjusts one of them from the application's
 * unit type. DarwinCompare first walks the inherited propertyLocked and stochastic lists pairwise,
 * handing each element pair to the element's own DarwinCompare, and then appends a reflective
 * comparison of every public property. Validate hands backing fields in turn to
 * ErrorCheckValue.CheckValue and gathers the non-null errors.
 */
using DarwinDataObjects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DarwinDataObjects
{
    /// <summary>
    /// The propertyLocked and stochastic lists used in DarwinCompare are not declared in this class
    /// and come from the DarwinObject base.
    /// </summary>
    public class PCCRehab : DarwinObject, IDarwinComparison, IErrorCheck
    {
        /// <summary>
        /// Has no initialiser, so it starts at 0, as do m_dTotalRutting and m_dMilled; outside
        /// construction only the setters change these private fields.
        /// </summary>
        private int m_nAgeExisting;
        private double m_dTotalRutting;
        private double m_dMilled;
        private bool m_bIsSubGradeK = false;
        /// <summary>
        /// Month 9, rehab level 3, rating 3 and k value 200 are plain starting values. No setter in
        /// this class bounds or rejects a value, so any range check lies outside the properties.
        /// </summary>
        private int m_nSubGradeKMonth = 9;
        private int m_nRehabLevel = 3;
        private int m_nRating = 3;
        private bool m_bTextile = false;
        private double m_dSubGradeKValue = 200;
        private double m_dPercentCrackedSlabs = 0;
        private double m_dPercentCrackedSlabsRep = 0;
        private double m_dNumberPunchouts = 0;
        private double m_dNumberPunchoutsRep = 0;
        /// <summary>
        /// The field initialisers are the defaults a new design starts from. The copy constructor
        /// overwrites them.
        /// </summary>
        private double _transverseLTE = 50;
        private double _existingTransverseCracking = 100;
        private double _existingFatigueCracking = 0;
        private int _existingTransverseCrackingSeverity = 0;
        private int _existingFatigueCrackingSeverity = 0;

        public PCCRehab()
        {
            // Field initialisers have already run, so under METRIC this replaces the 100 with 30.
            // The unit type is read only here, so an object keeps its value if the setting changes
            // later.
            if (MEDesign.ApplicationSetup.UnitType == MEDesign.eUnitType.METRIC)
            {
                _existingTransverseCracking = 30;
            }
        }

        /// <summary>
        /// Copies the base part through DarwinObject, then the fields listed here.
        /// </summary>
        public PCCRehab(PCCRehab pccrehab) :
            base(pccrehab)
        {
            // Reads the source through its public properties and copies all eighteen private
            // fields. The METRIC adjustment is not run on this path, so a copy keeps whatever
            // transverse cracking value the source had.
            m_bIsSubGradeK = pccrehab.isSubGradeK;
            m_dNumberPunchouts = pccrehab.numberPunchouts;
            m_dNumberPunchoutsRep = pccrehab.numberPunchoutsRep;
            m_dPercentCrackedSlabs = pccrehab.percentCrackedSlabs;
            m_dPercentCrackedSlabsRep = pccrehab.percentCrackedSlabsRep;
            m_dSubGradeKValue = pccrehab.subGradeKValue;
            m_nSubGradeKMonth = pccrehab.subGradeKMonth;
            m_nAgeExisting = pccrehab.ageExisting;
            m_nRehabLevel = pccrehab.rehabLevel;
            m_nRating = pccrehab.rating;
            m_dTotalRutting = pccrehab.totalRutting;
            m_dMilled = pccrehab.milled;
            m_bTextile = pccrehab.textile;
            _existingFatigueCrackingSeverity = pccrehab.existingFatigueCrackingSeverity;
            _existingTransverseCrackingSeverity = pccrehab.existingTransverseCrackingSeverity;
            _existingTransverseCracking = pccrehab.existingTransverseCracking;
            _transverseLTE = pccrehab.transverseLTE;
            _existingFatigueCracking = pccrehab.existingFatigueCracking;
        }

        [System.ComponentModel.ReadOnly(false)]
        public bool isSubGradeK
        {
            get { return m_bIsSubGradeK; }
            set { m_bIsSubGradeK = value; }
        }

        [System.ComponentModel.ReadOnly(false)]
        public bool textile
        {
            get { return m_bTextile; }
            set { m_bTextile = value; }
        }

        [System.ComponentModel.ReadOnly(false)]
        public int rehabLevel
        {
            get { return m_nRehabLevel; }
            set { m_nRehabLevel = value; }
        }

        [System.ComponentModel.ReadOnly(false)]
        public int rating
        {
            get { return m_nRating; }
            set { m_nRating = value; }
        }

        [System.ComponentModel.ReadOnly(false)]
        public int subGradeKMonth
        {
            get { return m_nSubGradeKMonth; }
            set { m_nSubGradeKMonth = value; }
        }

        [System.ComponentModel.ReadOnly(false)]
        public int ageExisting
        {
            get { return m_nAgeExisting; }
            set { m_nAgeExisting = value; }
        }

        [System.ComponentModel.ReadOnly(false)]
        public double totalRutting
        {
            get { return m_dTotalRutting; }
            set { m_dTotalRutting = value; }
        }

        [System.ComponentModel.ReadOnly(false)]
        public double subGradeKValue
        {
            get { return m_dSubGradeKValue; }
            set { m_dSubGradeKValue = value; }
        }

        [System.ComponentModel.ReadOnly(false)]
        public double milled
        {
            get { return m_dMilled; }
            set { m_dMilled = value; }
        }

        [System.ComponentModel.ReadOnly(false)]
        public double percentCrackedSlabs
        {
            get { return m_dPercentCrackedSlabs; }
            set { m_dPercentCrackedSlabs = value; }
        }

        [System.ComponentModel.ReadOnly(false)]
        public double percentCrackedSlabsRep
        {
            get { return m_dPercentCrackedSlabsRep; }
            set { m_dPercentCrackedSlabsRep = value; }
        }

        [System.ComponentModel.ReadOnly(false)]
        public double numberPunchouts
        {
            get { return m_dNumberPunchouts; }
            set { m_dNumberPunchouts = value; }
        }

        [System.ComponentModel.ReadOnly(false)]
        public double numberPunchoutsRep
        {
            get { return m_dNumberPunchoutsRep; }
            set { m_dNumberPunchoutsRep = value; }
        }


        [System.ComponentModel.ReadOnly(false)]
        public double existingTransverseCracking
        {
            get { return _existingTransverseCracking; }
            set { _existingTransverseCracking = value; }
        }


        /// <summary>
        /// This property and the ones below it carry no ReadOnly attribute and are not passed to
        /// Validate, but CompareProperties still reaches them by reflection.
        /// </summary>
        public int existingTransverseCrackingSeverity
        {
            get { return _existingTransverseCrackingSeverity; }
            set { _existingTransverseCrackingSeverity = value; }
        }


        public int existingFatigueCrackingSeverity
        {
            get { return _existingFatigueCrackingSeverity; }
            set { _existingFatigueCrackingSeverity = value; }
        }

        public double existingFatigueCracking
        {
            get { return _existingFatigueCracking; }
            set { _existingFatigueCracking = value; }
        }

        public double transverseLTE
        {
            get { return _transverseLTE; }
            set { _transverseLTE = value; }
        }

        /// <summary>
        /// Casts obj directly, so an argument of another type throws InvalidCastException. A
        /// subclass instance passes the cast but fails the exact type check in CompareProperties
        /// with ArgumentException. A null obj ends in NullReferenceException at the first member
        /// read on it. Results keep a fixed order: list entries first, then property differences.
        /// </summary>
        public List<DarwinComparisonResult> DarwinCompare(object obj)
        {
            List<DarwinComparisonResult> list = new List<DarwinComparisonResult>();
            PCCRehab comparisonObject = (PCCRehab)obj;

            // A null propertyLocked on the other side is reported as a length mismatch.
            if (propertyLocked != null)
            {
                // Elements are paired by index, so two lists holding the same items in a different
                // order report per-element differences rather than a match.
                if ((comparisonObject.propertyLocked != null) && (comparisonObject.propertyLocked.Count == this.propertyLocked.Count))
                {
                    for (int i = 0; i < comparisonObject.propertyLocked.Count; i++)
                    {
                        list.AddRange(this.propertyLocked[i].DarwinCompare(comparisonObject.propertyLocked[i]));
                    }
                }
                else
                {
                    list.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.ListLengthMismatch,
                        this.propertyLocked, comparisonObject.propertyLocked, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "propertyLocked", "propertyLocked")));
                }
            }

            // Both null counts as equal and adds nothing. Exactly one null adds
            // ObjectIsNullMessage, and unequal counts add a single ListLengthMismatch without
            // comparing any element.
            if (stochastic != null && comparisonObject.stochastic != null)
            {
                if (comparisonObject.stochastic.Count == this.stochastic.Count)
                {
                    for (int i = 0; i < comparisonObject.stochastic.Count; i++)
                    {
                        list.AddRange(this.stochastic[i].DarwinCompare(comparisonObject.stochastic[i]));
                    }
                }
                else
                {
                    list.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.ListLengthMismatch,
                        this.stochastic, comparisonObject.stochastic, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "stochastic", "stochastic")));
                }
            }
            else if (stochastic != null || comparisonObject.stochastic != null)
            {
                list.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.ObjectIsNullMessage,
                    this.stochastic, comparisonObject.stochastic, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "stochastic", "stochastic")));
            }
            // Runs whatever the list checks found, so a length mismatch still leaves every scalar
            // property compared.
            list.AddRange(CompareProperties(comparisonObject));
            return list;

        }

        /// <summary>
        /// Reflects over every public property of the runtime type, inherited ones included, and
        /// compares the two sides by their ToString text. Both null is skipped, one null yields
        /// ObjectIsNullMessage, and differing text yields NotEqualMessage; for example rating 3
        /// against 4 gives "3" and "4" and one NotEqual entry. A value whose type does not override
        /// ToString prints its type name, so two such values never differ here.
        /// </summary>
        private List<DarwinComparisonResult> CompareProperties(PCCRehab comparisonObject)
        {
            List<DarwinComparisonResult> list = new List<DarwinComparisonResult>();

            Type thisType = this.GetType();
            Type thatType = comparisonObject.GetType();
            // Requires exact runtime type equality, not assignability; the else branch throws
            // instead of returning a partial list.
            if (thisType == thatType)
            {
                System.Reflection.PropertyInfo[] propinfos = thisType.GetProperties();

                foreach (System.Reflection.PropertyInfo prop in propinfos)
                {
                    // Each GetValue call reads the property again, so a getter can run several
                    // times for a single property.
                    if ((thisType.GetProperty(prop.Name).GetValue(this, null) == null) && (thatType.GetProperty(prop.Name).GetValue(comparisonObject, null) == null))
                    {
                        continue;
                    }

                    if (thisType.GetProperty(prop.Name).GetValue(this, null) == null ||
                        thatType.GetProperty(prop.Name).GetValue(comparisonObject, null) == null)
                    {
                        list.Add(new DarwinComparisonResult(
                            MEDesign.ApplicationSetup.ObjectIsNullMessage,
                            thisType.GetProperty(prop.Name).GetValue(this, null),
                            thatType.GetProperty(prop.Name).GetValue(comparisonObject, null),
                            MEDesign.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), prop.Name)));
                        continue;
                    }

                    if (thisType.GetProperty(prop.Name).GetValue(this, null).ToString() != thatType.GetProperty(prop.Name).GetValue(comparisonObject, null).ToString())
                    {
                        list.Add(new DarwinComparisonResult(
                            MEDesign.ApplicationSetup.NotEqualMessage,
                            thisType.GetProperty(prop.Name).GetValue(this, null),
                            thatType.GetProperty(prop.Name).GetValue(comparisonObject, null),
                            MEDesign.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), prop.Name)));
                        continue;
                    }
                }
            }
            else
            {
                throw new System.ArgumentException("Comparison object must be of the same type.", "comparisonObject");
            }
            return list;
        }

        /// <summary>
        /// Calls CheckValue for thirteen fields in a fixed order, passing ob, the label PCCRehab,
        /// the property name and the current field value each time. Every non-null ErrorObject is
        /// kept in call order, and an empty list means no call returned an error.
        /// </summary>
        public System.Collections.Generic.List<ErrorObject> Validate(object ob)
        {
            System.Collections.Generic.List<ErrorObject> list = new System.Collections.Generic.List<ErrorObject>();
            // Never assigned, so every CheckValue call here receives null for its stochastic list.
            System.Collections.Generic.List<ErrorObject> stochasticObjects = null;
            // Reused by every block and overwritten by the next call, so each result has to be
            // added before the following block runs.
            ErrorObject errorObj = null;

            {
                errorObj = ErrorCheckValue.CheckValue(ob, "PCCRehab", "isSubGradeK", m_bIsSubGradeK, stochasticObjects);
                if (errorObj != null) list.Add(errorObj);
            }
            {
                errorObj = ErrorCheckValue.CheckValue(ob, "PCCRehab", "numberPunchouts", m_dNumberPunchouts, stochasticObjects);
                if (errorObj != null) list.Add(errorObj);
            }
            {
                errorObj = ErrorCheckValue.CheckValue(ob, "PCCRehab", "numberPunchoutsRep", m_dNumberPunchoutsRep, stochasticObjects);
                if (errorObj != null) list.Add(errorObj);
            }
            {
                errorObj = ErrorCheckValue.CheckValue(ob, "PCCRehab", "percentCrackedSlabs", m_dPercentCrackedSlabs, stochasticObjects);
                if (errorObj != null) list.Add(errorObj);
            }
            {
                errorObj = ErrorCheckValue.CheckValue(ob, "PCCRehab", "percentCrackedSlabsRep", m_dPercentCrackedSlabsRep, stochasticObjects);
                if (errorObj != null) list.Add(errorObj);
            }
            {
                errorObj = ErrorCheckValue.CheckValue(ob, "PCCRehab", "subGradeKValue", m_dSubGradeKValue, stochasticObjects);
                if (errorObj != null) list.Add(errorObj);
            }
            {
                errorObj = ErrorCheckValue.CheckValue(ob, "PCCRehab", "subGradeKMonth", m_nSubGradeKMonth, stochasticObjects);
                if (errorObj != null) list.Add(errorObj);
            }
            {
                errorObj = ErrorCheckValue.CheckValue(ob, "PCCRehab", "ageExisting", m_nAgeExisting, stochasticObjects);
                if (errorObj != null) list.Add(errorObj);
            }
            {
                errorObj = ErrorCheckValue.CheckValue(ob, "PCCRehab", "rehabLevel", m_nRehabLevel, stochasticObjects);
                if (errorObj != null) list.Add(errorObj);
            }
            {
                errorObj = ErrorCheckValue.CheckValue(ob, "PCCRehab", "rating", m_nRating, stochasticObjects);
                if (errorObj != null) list.Add(errorObj);
            }
            {
                errorObj = ErrorCheckValue.CheckValue(ob, "PCCRehab", "totalRutting", m_dTotalRutting, stochasticObjects);
                if (errorObj != null) list.Add(errorObj);
            }
            {
                errorObj = ErrorCheckValue.CheckValue(ob, "PCCRehab", "milled", m_dMilled, stochasticObjects);
                if (errorObj != null) list.Add(errorObj);
            }
            {
                errorObj = ErrorCheckValue.CheckValue(ob, "PCCRehab", "textile", m_bTextile, stochasticObjects);
                if (errorObj != null) list.Add(errorObj);
            }

            // Holds results only for the m_-prefixed fields; the five underscore-prefixed fields
            // are not passed to CheckValue.
            return list;
        }
    }
}
