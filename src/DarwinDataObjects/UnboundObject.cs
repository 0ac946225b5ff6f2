/*
 * Holds one unbound material's inputs: modulus settings, index and gradation values, user-override
 * flags, k coefficient lists, and lists of modulus variables and sieve rows. Property attributes
 * control how a property grid shows these values and what XML serialization writes. The copy
 * constructor deep-copies every list. DarwinCompare sorts the list-valued data of both objects in
 * place and compares it element by element, then hands over to CompareProperties, which compares
 * the string form of every public property by reflection. Validate runs each field through
 * ErrorCheckValue.CheckValue and then gathers the errors of every variable and sieve row. The
 * static CalculateModulus turns a representative value of a chosen type into a modulus whose units
 * follow ApplicationSetup.UnitType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Xml.Serialization;
using DarwinObjects;
using MEDesign;

namespace DarwinDataObjects
{
    /// <summary>
    /// The propertyLocked, stochastic, displayName and revisionNumber members used below are
    /// inherited, since they are not declared here. A new instance keeps every field initializer:
    /// empty k, variable and sieve lists, CValue 1.0, IsCUserdefined true, materialType 2, every
    /// other number zero and every flag false.
    /// </summary>
    public class UnboundObject : DarwinObject, IDarwinComparison, IErrorCheck
    {
        private short m_nAnalysisLevel;
        private int m_nModulusLevelControl;
        private double m_dPoisson;
        private double m_dK0;
        private double m_dUnitWeight;
        private double m_dInterfaceFriction;
        private double m_dHeatCapacity;
        private double m_dThermalConduct;
        private double m_dPlasticityIndex;
        private double m_dLiquidLimit;
        private double m_dSpecificGravity;
        private double m_dSaturatedK;
        private double m_dOptimumWC;
        private double m_dDegreeSaturation;
        private double m_dFredlundA;
        private double m_dFredlundB;
        private double m_dFredlundC;
        private double m_dFredlundHr;
        private double m_dNdtCorrectionFactor;
        /// <summary>
        /// The k lists start empty rather than null, so DarwinCompare can read Count on a fresh
        /// instance. The copy constructor or a setter can still make one null.
        /// </summary>
        private List<double> m_dK1 = new List<double>();
        private List<double> m_dK2 = new List<double>();
        private List<double> m_dK3 = new List<double>();
        private double m_dPass200 = 0;
        private double m_dPass4 = 0;
        private double m_dPass40 = 0;
        private double m_dD10 = 0;
        private double m_dD20 = 0;
        private double m_dD60 = 0;
        private double m_dD90 = 0;
        /// <summary>
        /// This is the only numeric field that defaults to a nonzero value other than materialType.
        /// Nothing in this class reads it except the copy constructor and the CValue property.
        /// </summary>
        private double m_dCvalue = 1.0;
        private bool m_bIsUserUnitWeight = false;
        private bool m_bIsUserSpecificGravity = false;
        private bool m_bIsUserSaturatedK = false;
        private bool m_bIsUserOptimumWC = false;
        private bool m_bIsUserFredlund = false;
        private bool m_bIsCompacted = false;
        /// <summary>
        /// FirstModulusValue reads and overwrites this list. Validate and DarwinCompare walk it
        /// element by element.
        /// </summary>
        private List<UnboundVariable> m_listUnboundVariable = new List<UnboundVariable>();
        private List<UnboundSieve> m_listUnboundSieve = new List<UnboundSieve>();
        private int m_nModulusType;
        /// <summary>
        /// Starts true, unlike the other flags, which start false.
        /// </summary>
        private bool m_bIsCuserdefined = true;
        /// <summary>
        /// materialType is XmlIgnore, so the value is not written to XML. A deserialized object
        /// therefore keeps this initializer value of 2 until code sets it.
        /// </summary>
        private int m_nMaterialtype = 2;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. Objects built this way,
        /// including deserialized ones, begin from the field initializers above.
        /// </summary>
        public UnboundObject()
            : base()
        { }

        /// <summary>
        /// Copy conctructor
        /// </summary>
        /// <param name="unbound">Unbound object</param>
        public UnboundObject(UnboundObject unbound)
            : base(unbound)
        {
            // Scalars and flags are plain value copies, so the new object shares nothing with the
            // source for these fields.
            m_bIsCompacted = unbound.isCompacted;
            m_bIsUserFredlund = unbound.isUserFredlund;
            m_bIsUserOptimumWC = unbound.isUserOptimumWC;
            m_bIsUserSaturatedK = unbound.isUserSaturatedK;
            m_bIsUserSpecificGravity = unbound.isUserSpecificGravity;
            m_bIsUserUnitWeight = unbound.isUserUnitWeight;
            m_dD10 = unbound.d10;
            m_dD20 = unbound.d20;
            m_dD60 = unbound.d60;
            m_dD90 = unbound.d90;
            m_dDegreeSaturation = unbound.degreeSaturation;
            m_dFredlundA = unbound.fredlundA;
            m_dFredlundB = unbound.fredlundB;
            m_dFredlundC = unbound.fredlundC;
            m_dFredlundHr = unbound.fredlundHr;
            m_dHeatCapacity = unbound.heatCapacity;
            m_dInterfaceFriction = unbound.interfaceFriction;
            m_dK0 = unbound.k0;
            // ToList gives the copy its own list of the same numbers, so sorting or editing it
            // later leaves the source alone. The null-conditional keeps a null source list null
            // instead of throwing.
            m_dK1 = unbound.k1?.ToList();
            m_dK2 = unbound.k2?.ToList();
            m_dK3 = unbound.k3?.ToList();
            m_dLiquidLimit = unbound.liquidLimit;
            m_dNdtCorrectionFactor = unbound.ndtCorrectionFactor;
            m_dOptimumWC = unbound.optimumWC;
            m_dPass200 = unbound.pass200;
            m_dPass4 = unbound.pass4;
            m_dPass40 = unbound.pass40;
            m_dPlasticityIndex = unbound.plasticityIndex;
            m_dPoisson = unbound.poisson;
            m_dSaturatedK = unbound.saturatedK;
            m_dSpecificGravity = unbound.specificGravity;
            m_dThermalConduct = unbound.thermalConductivity;
            m_dUnitWeight = unbound.unitWeight;

            // Every sieve and variable row is rebuilt through its own copy constructor, so the two
            // objects never share row instances. Both source lists must be non-null, because
            // foreach over a null list throws.
            m_listUnboundSieve = new List<UnboundSieve>();
            foreach (UnboundSieve uSieve in unbound.unboundSieve)
            {
                m_listUnboundSieve.Add(new UnboundSieve(uSieve));
            }

            m_listUnboundVariable = new List<UnboundVariable>();
            foreach (UnboundVariable uVar in unbound.unboundVariable)
            {
                m_listUnboundVariable.Add(new UnboundVariable(uVar));
            }
            // The integer settings and the C pair are copied after the lists; the order does not
            // matter, since no step reads another.
            m_nModulusLevelControl = unbound.modulusLevelControl;
            m_nAnalysisLevel = unbound.analysisLevel;
            m_nModulusType = unbound.modulusType;
            m_nMaterialtype = unbound.materialType;
            m_bIsCuserdefined = unbound.IsCUserdefined;
            m_dCvalue = unbound.CValue;

        }
        /// <summary>
        /// With no Category attribute, the property grid places this property in its default Misc
        /// group.
        /// </summary>
        [ReadOnly(false)]
        public bool IsCUserdefined
        {
            get { return m_bIsCuserdefined; }
            set { m_bIsCuserdefined = value; }
        }

        /// <summary>
        /// Browsable(false) hides the value from the grid only. XmlSerializer still writes it, and
        /// CompareProperties still compares it.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        public double CValue
        {
            get { return m_dCvalue; }
            set { m_dCvalue = value; }
        }
        /// <summary>
        /// XmlIgnore leaves this out of serialized XML, but reflection in CompareProperties still
        /// sees and compares it.
        /// </summary>
        [XmlIgnore]
        [ReadOnly(false)]
        public int materialType
        {
            get { return m_nMaterialtype; }
            set { this.m_nMaterialtype = value; }
        }

        [ReadOnly(false)]
        public short analysisLevel
        {
            get { return m_nAnalysisLevel; }
            set { m_nAnalysisLevel = value; }
        }

        /// <summary>
        /// A property grid sorts categories by name, and a tab sorts before any letter. So
        /// "\t\tUnbound" lists first, "\tModulus" second and the plain "Unbound" group last.
        /// </summary>
        [ReadOnly(false)]
        [Category("\t\tUnbound")]
        public double unitWeight
        {
            get { return m_dUnitWeight; }
            set { m_dUnitWeight = value; }
        }

        [ReadOnly(false)]
        [Category("\t\tUnbound")]
        public double poisson
        {
            get { return m_dPoisson; }
            set { m_dPoisson = value; }
        }

        [ReadOnly(false)]
        [Category("\t\tUnbound")]
        public double k0
        {
            get { return m_dK0; }
            set { m_dK0 = value; }
        }

        /// <summary>
        /// The setter keeps the caller's list reference rather than a copy, so later changes to
        /// that list show up here. DarwinCompare sorts the same instance in place.
        /// </summary>
        [ReadOnly(false)]
        [Category("\t\tUnbound")]
        public List<double> k1
        {
            get { return m_dK1; }
            set { m_dK1 = value; }
        }

        [ReadOnly(false)]
        [Category("\t\tUnbound")]
        public List<double> k2
        {
            get { return m_dK2; }
            set { m_dK2 = value; }
        }

        [ReadOnly(false)]
        [Category("\t\tUnbound")]
        public List<double> k3
        {
            get { return m_dK3; }
            set { m_dK3 = value; }
        }

        [ReadOnly(false)]
        [Category("\t\tUnbound")]
        public double plasticityIndex
        {
            get { return m_dPlasticityIndex; }
            set { m_dPlasticityIndex = value; }
        }

        [ReadOnly(false)]
        [Category("\t\tUnbound")]
        public double liquidLimit
        {
            get { return m_dLiquidLimit; }
            set { m_dLiquidLimit = value; }
        }

        /// <summary>
        /// The category "\tModulus" has a single tab, so its group sorts after "\t\tUnbound" and
        /// before "Unbound". The value itself is a plain int.
        /// </summary>
        [ReadOnly(false)]
        [Category("\tModulus")]
        [TypeConverter(typeof(DarwinListTypeConverter))]
        public int modulusLevelControl
        {
            get { return m_nModulusLevelControl; }
            set { m_nModulusLevelControl = value; }
        }

        /// <summary>
        /// Like the other Browsable(false) members, this value is hidden in the grid yet still
        /// serialized, copied, validated and compared.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        public double interfaceFriction
        {
            get { return m_dInterfaceFriction; }
            set { m_dInterfaceFriction = value; }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        public double thermalConductivity
        {
            get { return m_dThermalConduct; }
            set { m_dThermalConduct = value; }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        public double heatCapacity
        {
            get { return m_dHeatCapacity; }
            set { m_dHeatCapacity = value; }
        }


        [ReadOnly(false)]
        [Browsable(false)]
        public double pass200
        {
            get { return m_dPass200; }
            set { m_dPass200 = value; }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        public double pass4
        {
            get { return m_dPass4; }
            set { m_dPass4 = value; }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        public double pass40
        {
            get { return m_dPass40; }
            set { m_dPass40 = value; }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        public double d10
        {
            get { return m_dD10; }
            set { m_dD10 = value; }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        public double d20
        {
            get { return m_dD20; }
            set { m_dD20 = value; }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        public double d60
        {
            get { return m_dD60; }
            set { m_dD60 = value; }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        public double d90
        {
            get { return m_dD90; }
            set { m_dD90 = value; }
        }
      
        /// <summary>
        /// "Unbound" without tabs is a different category string from "\t\tUnbound", so the grid
        /// shows specificGravity, saturatedK and optimumWC as a separate group after the
        /// tab-prefixed ones.
        /// </summary>
        [ReadOnly(false)]
        [Category("Unbound")]
        public double specificGravity
        {
            get { return m_dSpecificGravity; }
            set { m_dSpecificGravity = value; }
        }

        [ReadOnly(false)]
        [Category("Unbound")]
        public double saturatedK
        {
            get { return m_dSaturatedK; }
            set { m_dSaturatedK = value; }
        }

        [ReadOnly(false)]
        [Category("Unbound")]
        public double optimumWC
        {
            get { return m_dOptimumWC; }
            set { m_dOptimumWC = value; }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        public double degreeSaturation
        {
            get { return m_dDegreeSaturation; }
            set { m_dDegreeSaturation = value; }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        public double fredlundA
        {
            get { return m_dFredlundA; }
            set { m_dFredlundA = value; }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        public double fredlundB
        {
            get { return m_dFredlundB; }
            set { m_dFredlundB = value; }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        public double fredlundC
        {
            get { return m_dFredlundC; }
            set { m_dFredlundC = value; }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        public double fredlundHr
        {
            get { return m_dFredlundHr; }
            set { m_dFredlundHr = value; }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        public double ndtCorrectionFactor
        {
            get { return m_dNdtCorrectionFactor; }
            set { m_dNdtCorrectionFactor = value; }
        }

        /// <summary>
        /// The isUser flags are stored and validated beside the values they name. No code in this
        /// class reads them to pick between values.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        public bool isUserUnitWeight
        {
            get { return m_bIsUserUnitWeight; }
            set { m_bIsUserUnitWeight = value; }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        public bool isUserSpecificGravity
        {
            get { return m_bIsUserSpecificGravity; }
            set { m_bIsUserSpecificGravity = value; }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        public bool isUserSaturatedK
        {
            get { return m_bIsUserSaturatedK; }
            set { m_bIsUserSaturatedK = value; }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        public bool isUserOptimumWC
        {
            get { return m_bIsUserOptimumWC; }
            set { m_bIsUserOptimumWC = value; }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        public bool isUserFredlund
        {
            get { return m_bIsUserFredlund; }
            set { m_bIsUserFredlund = value; }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        public bool isCompacted
        {
            get { return m_bIsCompacted; }
            set { m_bIsCompacted = value; }
        }

        /// <summary>
        /// Assigning null here makes Validate, DarwinCompare and FirstModulusValue throw when they
        /// read the list.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        public List<UnboundVariable> unboundVariable
        {
            get { return m_listUnboundVariable; }
            set { m_listUnboundVariable = value; }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        public List<UnboundSieve> unboundSieve
        {
            get { return m_listUnboundSieve; }
            set { m_listUnboundSieve = value; }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        public int modulusType
        {
            get { return m_nModulusType; }
            set { m_nModulusType = value; }
        }

        /// <summary>
        /// XmlIgnore keeps this derived value out of XML, because it is stored through the
        /// unboundVariable list. CompareProperties still includes it, since reflection ignores that
        /// attribute.
        /// </summary>
        [XmlIgnore]
        public double FirstModulusValue
        {
            get
            {
                // The getter returns a value only when the list holds exactly one entry with
                // valueType 0. For example, an empty list, twelve monthly entries, or one entry of
                // another valueType all return 0.
                if (m_listUnboundVariable.Count == 0)
                    return 0;
                else if (m_listUnboundVariable.Count == 1)
                {
                    if (m_listUnboundVariable[0].valueType == 0)
                        return m_listUnboundVariable[0].unbValue;
                    else
                        return 0;
                }
                else
                    return 0;
            }
            set
            {
                // Setting replaces the whole list: twelve entries become one. Reading straight
                // afterwards returns the value just set.
                m_listUnboundVariable.Clear();
                UnboundVariable uvFirst = new UnboundVariable();
                uvFirst.valueType = 0;
                uvFirst.month = 0;
                uvFirst.unbValue = value;
                m_listUnboundVariable.Add(uvFirst);
            }
        }

        #region IDarwinComparison Members

        /// <summary>
        /// Compares this object with obj, which must be an UnboundObject, and returns one result
        /// per difference found. The method is not read-only: it fills null lists and sorts the k,
        /// sieve and variable lists of both objects. Callers that rely on list order should compare
        /// copies.
        /// </summary>
        public List<DarwinComparisonResult> DarwinCompare(object obj)
        {
            List<DarwinComparisonResult> modComparison = new List<DarwinComparisonResult>();
            UnboundObject unbComparison = new UnboundObject();

            // A null propertyLocked or stochastic list on this object, and after the cast on the
            // other one, is replaced with an empty list, so this method changes both objects.
            // Because of this, the propertyLocked block below always runs.
            if (this.propertyLocked == null)
                this.propertyLocked = new List<PropertyLocked>();

            if (this.stochastic == null)
                this.stochastic = new List<Stochastic>();

            // A non-UnboundObject argument throws InvalidCastException here. A null argument
            // passes the cast and then throws NullReferenceException on the next line.
            unbComparison = (UnboundObject)obj;
            if (unbComparison.propertyLocked == null)
                unbComparison.propertyLocked = new List<PropertyLocked>();

            if (unbComparison.stochastic == null)
                unbComparison.stochastic = new List<Stochastic>();

            // Each k list is sorted in place on both objects, so after a comparison their order is
            // ascending by value. A result is added for every differing position, so one list
            // difference can appear several times. When the two counts differ, one length mismatch
            // is added.
            if (this.k1.Count == unbComparison.k1.Count)
            {
                this.k1.Sort();
                unbComparison.k1.Sort();
                for (int i = 0; i < this.k1.Count; i++)
                {
                    // Values are compared with exact ==, so numbers that differ only by rounding,
                    // such as 0.1+0.2 against 0.3, are reported as not equal.
                    if (!(this.k1[i] == unbComparison.k1[i]))
                        modComparison.Add(new DarwinComparisonResult(ApplicationSetup.NotEqualMessage,
                                                this.k1, unbComparison.k1,
                                                new DataObjectDisplayRelator(this.GetType(),
                                                                                  null, "k1", "k1")));
                }
            }
            else
                modComparison.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch,
                                                this.k1, unbComparison.k1,
                                                new DataObjectDisplayRelator(this.GetType(),
                                                                                  null, "k1", "k1")));

            if (this.k2.Count == unbComparison.k2.Count)
            {
                this.k2.Sort();
                unbComparison.k2.Sort();
                for (int i = 0; i < this.k2.Count; i++)
                {
                    if (!(this.k2[i] == unbComparison.k2[i]))
                        modComparison.Add(new DarwinComparisonResult(ApplicationSetup.NotEqualMessage,
                                                this.k2, unbComparison.k2,
                                                new DataObjectDisplayRelator(this.GetType(),
                                                                                  null, "k2", "k2")));
                }
            }
            else
                modComparison.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch,
                                                this.k2, unbComparison.k2,
                                                new DataObjectDisplayRelator(this.GetType(),
                                                                                  null, "k2", "k2")));

            if (this.k3.Count == unbComparison.k3.Count)
            {
                this.k3.Sort();
                unbComparison.k3.Sort();
                for (int i = 0; i < this.k3.Count; i++)
                {
                    if (!(this.k3[i] == unbComparison.k3[i]))
                        modComparison.Add(new DarwinComparisonResult(ApplicationSetup.NotEqualMessage,
                                                this.k3, unbComparison.k3,
                                                new DataObjectDisplayRelator(this.GetType(),
                                                                                  null, "k3", "k3")));
                }
            }
            else
                modComparison.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch,
                                                this.k3, unbComparison.k3,
                                                new DataObjectDisplayRelator(this.GetType(),
                                                                                  null, "k3", "k3")));

            if (this.unboundSieve.Count == unbComparison.unboundSieve.Count)
            {
                // Sieve rows are paired after sorting by sieve, so two lists holding the same rows
                // in a different order compare equal. Each pair adds whatever the row's own
                // DarwinCompare returns.
                this.unboundSieve.Sort(delegate(UnboundSieve a, UnboundSieve b) { return a.sieve.CompareTo(b.sieve); });
                unbComparison.unboundSieve.Sort(delegate(UnboundSieve a, UnboundSieve b) { return a.sieve.CompareTo(b.sieve); });
                for (int i = 0; i < this.unboundSieve.Count; i++)
                {
                    modComparison.AddRange(this.unboundSieve[i].DarwinCompare(unbComparison.unboundSieve[i]));
                }
            }
            else
                modComparison.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch,
                                                this.unboundSieve, unbComparison.unboundSieve,
                                                new DataObjectDisplayRelator(this.GetType(),
                                                                                  null, "unboundSieve", "unboundSieve")));

            if (this.unboundVariable.Count == unbComparison.unboundVariable.Count)
            {
                // Variables sort by valueType first and by month within the same valueType. For
                // example, (1, 3), (0, 5), (0, 2) becomes (0, 2), (0, 5), (1, 3), so entries with
                // equal keys line up by position.
                this.unboundVariable.Sort(delegate(UnboundVariable a, UnboundVariable b)
                {
                    int nRet = 0;
                    if (a.valueType == b.valueType)
                        nRet = a.month.CompareTo(b.month);
                    else
                        nRet = a.valueType.CompareTo(b.valueType);
                    return nRet;
                });
                unbComparison.unboundVariable.Sort(delegate(UnboundVariable a, UnboundVariable b)
                {
                    int nRet = 0;
                    if (a.valueType == b.valueType)
                        nRet = a.month.CompareTo(b.month);
                    else
                        nRet = a.valueType.CompareTo(b.valueType);
                    return nRet;
                });
                // Each aligned pair contributes its own results. A count mismatch is caught
                // earlier and gives a single ListLengthMismatch instead of any per-row result.
                for (int i = 0; i < this.unboundVariable.Count; i++)
                {
                    modComparison.AddRange(this.unboundVariable[i].DarwinCompare(unbComparison.unboundVariable[i]));
                }
            }
            else
                modComparison.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch,
                                                this.unboundVariable, unbComparison.unboundVariable,
                                                new DataObjectDisplayRelator(this.GetType(),
                                                                                  null, "unboundVariable", "unboundVariable")));
            // propertyLocked entries are paired by position without sorting, so the same entries
            // in a different order are reported as differences.
            if (this.propertyLocked != null)
            {
                if ((unbComparison.propertyLocked != null) && (unbComparison.propertyLocked.Count == this.propertyLocked.Count))
                {
                    for (int i = 0; i < unbComparison.propertyLocked.Count; i++)
                    {
                        modComparison.AddRange(this.propertyLocked[i].DarwinCompare(unbComparison.propertyLocked[i]));
                    }
                }
                else
                    modComparison.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch,
                                                this.propertyLocked, unbComparison.propertyLocked,
                                                new DataObjectDisplayRelator(this.GetType(),
                                                                                  null, "propertyLocked", "propertyLocked")));
            }

            // stochastic entries are also paired by index as stored. When the counts differ, a
            // single length mismatch is recorded.
            if ((this.stochastic != null) && (unbComparison.stochastic != null))
            {
                if (unbComparison.stochastic.Count == this.stochastic.Count)
                {
                    for (int i = 0; i < unbComparison.stochastic.Count; i++)
                    {
                        modComparison.AddRange(this.stochastic[i].DarwinCompare(unbComparison.stochastic[i]));
                    }
                }
                else
                    modComparison.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch,
                                                    this.stochastic, unbComparison.stochastic,
                                                    new DataObjectDisplayRelator(this.GetType(),
                                                                                      null, "stochastic", "stochastic")));
            }
            else if ((this.stochastic != null) || (unbComparison.stochastic != null))
                modComparison.Add(new DarwinComparisonResult(ApplicationSetup.ObjectIsNullMessage,
                                        this.stochastic, unbComparison.stochastic,
                                        new DataObjectDisplayRelator(this.GetType(),
                                                                     null,
                                                                     "stochastic", "stochastic")));
    
            // The scalar comparison runs last, so its results follow all list results in the
            // returned list.
            modComparison.AddRange(this.CompareProperties(unbComparison));

            return modComparison;
        }

        /// <summary>
        /// Compares every public property of the two objects, including inherited ones, by the text
        /// of their values. A null on exactly one side gives ObjectIsNullMessage, and different
        /// text gives NotEqualMessage.
        /// </summary>
        private List<DarwinComparisonResult> CompareProperties(UnboundObject comparisonObject)
        {
            List<DarwinComparisonResult> compareResults = new List<DarwinComparisonResult>();

            Type thisType = this.GetType();
            Type comparisonType = comparisonObject.GetType();
            // The runtime types must match exactly. A derived-class argument against a base-class
            // receiver throws ArgumentException rather than returning results.
            if (thisType == comparisonType)
            {
                // GetProperties returns public instance properties, so k1, unboundSieve and the
                // other lists are included here as well.
                System.Reflection.PropertyInfo[] properties = thisType.GetProperties();

                foreach (System.Reflection.PropertyInfo pr in properties)
                {
                    // A property that is null on both sides counts as equal and adds no result.
                    if ((thisType.GetProperty(pr.Name).GetValue(this, null) == null)
                        && (comparisonType.GetProperty(pr.Name).GetValue(comparisonObject, null) == null))
                        continue;

                    // List properties print their type name through ToString, so two non-null
                    // lists always match here. Their contents are compared only in DarwinCompare.
                    // Numbers are compared by their default text, so 2 and 2.0 match because both
                    // print "2".
                    if ((thisType.GetProperty(pr.Name).GetValue(this, null) == null)
                        || (comparisonType.GetProperty(pr.Name).GetValue(comparisonObject, null) == null))
                        compareResults.Add(new DarwinComparisonResult(ApplicationSetup.ObjectIsNullMessage,
                                                thisType.GetProperty(pr.Name).GetValue(this, null), comparisonType.GetProperty(pr.Name).GetValue(comparisonObject, null),
                                                ApplicationSetup.GetObjectDisplayRelator(this.GetType(), pr.Name)));
                    else if (thisType.GetProperty(pr.Name).GetValue(this, null).ToString() != comparisonType.GetProperty(pr.Name).GetValue(comparisonObject, null).ToString())
                        compareResults.Add(new DarwinComparisonResult(ApplicationSetup.NotEqualMessage,
                                                thisType.GetProperty(pr.Name).GetValue(this, null), comparisonType.GetProperty(pr.Name).GetValue(comparisonObject, null),
                                                ApplicationSetup.GetObjectDisplayRelator(this.GetType(), pr.Name)));
                }
            }
            else
                throw new ArgumentException("Comparison object must be of the same type.", "comparisonObject");

            return compareResults;
        }
        #endregion

        #region IErrorCheck Members

        /// <summary>
        /// Builds the error list in a fixed order: the scalar fields first, then each variable row,
        /// then each sieve row. Results from ErrorCheckValue.CheckValue that come back null mean no
        /// error and are skipped.
        /// </summary>
        public List<ErrorObject> Validate(object ob)
        {
            List<ErrorObject> modErrors = new List<ErrorObject>();
            // Stays null for every CheckValue call, then is reused to hold each child row's error
            // list.
            List<ErrorObject> unbErrors = null;
            ErrorObject errorObject = null;

            // Each line passes a grid object name and the field's property name with its raw
            // value. Every field except analysisLevel uses the name "UnboundPropertyGridObject".
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "isCompacted", this.m_bIsCompacted, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "isUserFredlund", this.m_bIsUserFredlund, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "isUserOptimumWC", this.m_bIsUserOptimumWC, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "isUserSaturatedK", this.m_bIsUserSaturatedK, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "isUserSpecificGravity", this.m_bIsUserSpecificGravity, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "isUserUnitWeight", this.m_bIsUserUnitWeight, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "d10", this.m_dD10, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "d20", this.m_dD20, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "d60", this.m_dD60, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "d90", this.m_dD90, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "degreeSaturation", this.m_dDegreeSaturation, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "fredlundA", this.m_dFredlundA, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "fredlundB", this.m_dFredlundB, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "fredlundC", this.m_dFredlundC, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "fredlundHr", this.m_dFredlundHr, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "heatCapacity", this.m_dHeatCapacity, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "interfaceFriction", this.m_dInterfaceFriction, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "k0", this.m_dK0, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "k1", this.m_dK1, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "k2", this.m_dK2, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "k3", this.m_dK3, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "liquidLimit", this.m_dLiquidLimit, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "ndtCorrectionFactor", this.m_dNdtCorrectionFactor, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "optimumWC", this.m_dOptimumWC, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "pass200", this.m_dPass200, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "pass4", this.m_dPass4, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "pass40", this.m_dPass40, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "plasticityIndex", this.m_dPlasticityIndex, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "poisson", this.m_dPoisson, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "saturatedK", this.m_dSaturatedK, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "specificGravity", this.m_dSpecificGravity, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "thermalConductivity", this.m_dThermalConduct, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "unitWeight", this.m_dUnitWeight, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "modulusLevelControl", this.m_nModulusLevelControl, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundObject", "analysisLevel", this.m_nAnalysisLevel, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "modulusType", this.m_nModulusType, unbErrors); if (errorObject != null) modErrors.Add(errorObject);
            errorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "materialType", this.m_nMaterialtype, unbErrors); if (errorObject != null) modErrors.Add(errorObject);

            // Each variable row's Validate result is enumerated, so it must return a list,
            // possibly empty, and not null.
            foreach (UnboundVariable unbVar in this.m_listUnboundVariable)
            {
                unbErrors = unbVar.Validate(ob);
                foreach (ErrorObject eo in unbErrors)
                    modErrors.Add(eo);
            }

            // Sieve errors come after all variable errors, so callers see them in that order.
            foreach (UnboundSieve unbSieve in this.m_listUnboundSieve)
            {
                unbErrors = unbSieve.Validate(ob);
                foreach (ErrorObject eo in unbErrors)
                    modErrors.Add(eo);
            }

            // An empty list means no check reported a problem.
            return modErrors;
        }

        #endregion

        /// <summary>
        /// Converts dRepresent, read as a value of kind nType, into a modulus. The formulas work in
        /// psi and multiply by PSI_TO_MPA when ApplicationSetup.UnitType is METRIC. Types 0 and 5,
        /// and any value outside 0 to 5, return the input unchanged, with no unit conversion.
        /// </summary>
        public static double CalculateModulus(double dRepresent, int nType)
        {
            double dModulus = dRepresent;

            // Type 0 returns at once, so the switch only handles types 1 to 5.
            if (nType == 0)
                return dRepresent;

            switch (nType)
            {
                case 1: //Resilient
                    // Example: an input of 10 gives 10^0.64 ≈ 4.365, times 2555 ≈ 11,153 psi
                    // before any metric conversion. A negative input makes Math.Pow return NaN.
                    dModulus = 2555.0 * Math.Pow(dRepresent, 0.64);
                    if (ApplicationSetup.UnitType == eUnitType.METRIC)
                        dModulus *= ConvertConsts.PSI_TO_MPA;
                    break;
                case 2: //CBR
                    // A linear rule: an input of 10 gives 1155 + 5550 = 6705 psi.
                    dModulus = 1155.0 + dRepresent * 555.0;
                    if (ApplicationSetup.UnitType == eUnitType.METRIC)
                        dModulus *= ConvertConsts.PSI_TO_MPA;
                    break;
                case 3: //R-Value
                    // Example: an input of 0.07 gives (0.5)^3 = 0.125, times 30000 = 3750 psi.
                    dModulus = 30000.0 * Math.Pow(dRepresent / 0.14, 3);
                    if (ApplicationSetup.UnitType == eUnitType.METRIC)
                        dModulus *= ConvertConsts.PSI_TO_MPA;
                    break;
                case 4: //DCPI
                    // An ENGLISH input in inches per blow is multiplied by 25.4 to the mm per blow
                    // that the CBR formula below uses; a metric input already is in mm per blow.
                    if (ApplicationSetup.UnitType == eUnitType.ENGLISH)
                        dRepresent *= ConvertConsts.IN_TO_MM;

                    // The floor is applied after any inch conversion. For example, 0.02 in per
                    // blow becomes 0.508 mm, which is raised to 1.0. This keeps the divisor below
                    // positive, so a zero input cannot divide by zero, and the value computed next
                    // never exceeds 292.
                    if (dRepresent < 1.0)
                        dRepresent = 1.0;

                    // Example: 1 mm per blow gives 292, and 10 mm per blow gives 292 / 10^1.12 ≈
                    // 292 / 13.18 ≈ 22.2.
                    double dCBR = 292.0 / Math.Pow(dRepresent, 1.12);

                    // Reuses the type 1 formula on the derived value. For example, 292 gives
                    // 292^0.64 ≈ 37.8, times 2555 ≈ 96,660 psi.
                    dModulus = 2555.0 * Math.Pow(dCBR, 0.64);

                    if (ApplicationSetup.UnitType == eUnitType.METRIC)
                        dModulus *= ConvertConsts.PSI_TO_MPA;
                    break;
                // Type 5 returns the input unchanged, just like type 0, with no unit conversion.
                case 5: //Modulus
                    dModulus = dRepresent;
                    break;
            }

            return dModulus;
        }

        /// <summary>
        /// Builds the display text from the inherited displayName and revisionNumber. For example,
        /// a name "Base A" at revision 3 gives "Base A Revision:3".
        /// </summary>
        public override string ToString()
        {
            return this.displayName + " Revision:" + this.revisionNumber.ToString();
        }
    }
}
