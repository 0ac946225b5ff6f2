/*
 * Holds one layer of a design: its thickness, level, integer type code, rutting and cracking
 * values, interface friction, and up to three material objects (asphalt, PCC, unbound) that are
 * kept separately. A display label is built on demand from the type code and cached in
 * m_strLayerType; setting layerType clears that cache, so the next ToString rebuilds it.
 * DarwinCompare compares one material branch and then every public property of two layers by
 * reflection. Validate runs the scalar range checks and then appends the errors from every
 * material object that is present. Public properties without XmlIgnore take part in XML
 * serialization.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Reflection;
using MEDesign;

namespace DarwinDataObjects
{
    public class DesignLayer : IDarwinComparison, IErrorCheck
    {
        /// <summary>
        /// Starts at 1 rather than 0, so a new layer, or one read from XML without this value, has
        /// a friction of 1.
        /// </summary>
        private double m_dInterfaceFriction = 1;
        private double m_dThickness;
        private bool m_bExistingLayer = false;
        private int m_nLayerLevel;
        private int m_nLayerType;
        private AsphaltObject m_oAsphalt = null;
        private PCCObject m_oPcc = null;
        private UnboundObject m_oUnbound = null;
        private double m_dRutting;
        private double m_dCracking;
        /// <summary>
        /// Cached label text. Null or empty means SetMaterialType must run again before ToString
        /// uses it.
        /// </summary>
        private string m_strLayerType;
        private double m_dEnteredThickness;
        private string m_strImage = "";

        public DesignLayer() { }
        /// <summary>
        /// Copies the scalar values and the three material references, so the copy shares its
        /// material objects with the source. ImagePath, EnteredThickness and the cached label are
        /// not copied. The label is rebuilt the first time ToString runs on the copy.
        /// </summary>
        public DesignLayer(DesignLayer dlayer)
        {
            m_dInterfaceFriction = dlayer.interfaceFriction;
            m_dThickness = dlayer.thickness;
            m_nLayerLevel = dlayer.layerLevel;
            m_nLayerType = dlayer.layerType;
            m_oAsphalt = dlayer.asphalt;
            m_oPcc = dlayer.pcc;
            m_oUnbound = dlayer.unbound;
            m_bExistingLayer = dlayer.existingLayer;
            m_dCracking = dlayer.cracking;
            m_dRutting = dlayer.rutting;
        }
        public double thickness
        {
            get { return m_dThickness; }
            set { m_dThickness = value; }
        }
        public bool existingLayer
        {
            get { return m_bExistingLayer; }
            set { m_bExistingLayer = value; }
        }
        public double rutting
        {
            get { return m_dRutting; }
            set { m_dRutting = value; }
        }
        public double cracking
        {
            get { return m_dCracking; }
            set { m_dCracking = value; }
        }
        public int layerLevel
        {
            get { return m_nLayerLevel; }
            set { m_nLayerLevel = value; }
        }
        public int layerType
        {
            get { return m_nLayerType; }
            // Clearing the cached label keeps ToString from showing the name of the previous type.
            set { m_nLayerType = value; m_strLayerType = null; }
        }
        public double interfaceFriction
        {
            get { return m_dInterfaceFriction; }
            set { m_dInterfaceFriction = value; }
        }
        public AsphaltObject asphalt
        {
            get { return m_oAsphalt; }
            set { m_oAsphalt = value; }
        }
        public PCCObject pcc
        {
            get { return m_oPcc; }
            set { m_oPcc = value; }
        }
        public UnboundObject unbound
        {
            get { return m_oUnbound; }
            set { m_oUnbound = value; }
        }
        /// <summary>
        /// XmlIgnore keeps this value out of the serialized XML, so it starts again at 0 after a
        /// layer is read back.
        /// </summary>
        [XmlIgnore]
        public double EnteredThickness
        {
            get { return m_dEnteredThickness; }
            set { m_dEnteredThickness = value; }
        }
        public string ImagePath
        {
            get { return m_strImage; }
            set { m_strImage = value; }
        }
        /// <summary>
        /// Stochastic values stored in the approriate object
        /// </summary>
        [XmlIgnore]
        public List<Stochastic> stochastics
        {
            // Reads from the first material that is present, in the order pcc, asphalt, unbound.
            // Returns null when the layer has no material.
            get 
            {
                if (pcc != null)
                    return pcc.stochastic;
                else if (asphalt != null)
                    return asphalt.stochastic;
                else if (unbound != null)
                    return unbound.stochastic;
                else
                    return null;
            }
            // Unlike the getter, the setter assigns the same list to every material that is
            // present, so two materials would share one list instance.
            set
            {
                if (pcc != null)
                    pcc.stochastic = value;
                if (asphalt != null)
                    asphalt.stochastic = value;
                if (unbound != null)
                    unbound.stochastic = value;
            }
        }

        /// <summary>
        /// Maps type codes 0 to 6 to a key and asks DarwinDataObjectGlobal for its interface text,
        /// falling back to the key itself when the lookup returns null. For any other code the key
        /// stays empty and the cached label is left as it was.
        /// </summary>
        private void SetMaterialType()
        {
            string materialType = "";
            switch (m_nLayerType)
            {
                case 0: materialType = "PCC"; break;
                case 1: materialType = "FLEXIBLE"; break;
                case 2: materialType = "CEMENT_BASE"; break;
                case 3: materialType = "STABILIZED_BASE"; break;
                case 4: materialType = "NON_STABILIZED_BASE"; break;
                case 5: materialType = "SUBGRADE"; break;
                case 6: materialType = "BEDROCK"; break;
            }

            if (!string.IsNullOrEmpty(materialType))
            {
                DarwinObjects.InterfaceRangeObject interfaceObject = DarwinDataObjectGlobal.GetInterfaceObject("Interface", materialType);
                if (interfaceObject != null)
                {
                    m_strLayerType = interfaceObject.InterfaceString;
                }
                else
                {
                    m_strLayerType = materialType;
                }
            }

            // Code 3 always ends up as "Sandwich/Fractured", overriding whatever the interface
            // lookup returned.
            if (materialType == "STABILIZED_BASE")
            {
                m_strLayerType = "Sandwich/Fractured";
            }
        }

        public override string ToString()
        {
            // The label is cached the first time it is needed, and again after layerType changes.
            if (string.IsNullOrEmpty(m_strLayerType)) SetMaterialType();
            // Example: layerLevel 2 and layerType 1 with no interface entry, plus an asphalt whose
            // displayName is "AC" and existingLayer true, gives "Layer 2 FLEXIBLE : AC(existing)".
            // If layerType is outside 0 to 6 the label stays null and adds nothing after the
            // level.
            string retVal = "Layer " + layerLevel.ToString() + " " + m_strLayerType;
            if (asphalt != null)
            {
                if (!string.IsNullOrEmpty(asphalt.displayName)) retVal += " : " + asphalt.displayName;
                // Only the asphalt branch marks existing layers, and the marker is appended with
                // no space before it.
                if (existingLayer) retVal += "(existing)";
            }
            else if (unbound != null)
            {
                if (!string.IsNullOrEmpty(unbound.displayName)) retVal += " : " + unbound.displayName;
            }
            else if (pcc != null)
            {
                if (!string.IsNullOrEmpty(pcc.displayName)) retVal += " : " + pcc.displayName;
            }
            else retVal = "Undefined layer type!";

            return retVal;
        }

        public List<DarwinComparisonResult> DarwinCompare(Object obj)
        {
            List<DarwinComparisonResult> DarwinComparisonList = new List<DarwinComparisonResult>();
            // The cast throws if obj is not a DesignLayer. A null obj gets past the cast but fails
            // on the first member access further down.
            DesignLayer comparisonObject = (DesignLayer)obj;

            // Only one material branch is compared, picked by this layer in the order asphalt,
            // unbound, pcc. If all three are null here, only the layer's own properties are
            // compared.
            if (asphalt != null)
            {
                DarwinComparisonList.AddRange(asphalt.DarwinCompare(comparisonObject.asphalt));
            }
            else if (unbound != null)
            {
                DarwinComparisonList.AddRange(unbound.DarwinCompare(comparisonObject.unbound));
            }
            else if (pcc != null)
            {
                DarwinComparisonList.AddRange(pcc.DarwinCompare(comparisonObject.pcc));
            }
            DarwinComparisonList.AddRange(CompareProperties(comparisonObject));

            return DarwinComparisonList;
        }

        /// <summary>
        /// Compares every public property of the runtime type, including the material objects,
        /// stochastics, ImagePath and EnteredThickness, whether or not they are serialized.
        /// </summary>
        private List<DarwinComparisonResult> CompareProperties(DesignLayer comparisonObject)
        {
            List<DarwinComparisonResult> returnedObject = new List<DarwinComparisonResult>();
            Type thisType = this.GetType();
            Type cType = comparisonObject.GetType();
            // The runtime types must match exactly, so comparing a derived layer with a plain
            // DesignLayer throws ArgumentException.
            if (thisType == cType)
            {
                PropertyInfo[] myPropertyInfo;

                // Get the properties of this Type object.
                myPropertyInfo = thisType.GetProperties();

                for (int i = 0; i < myPropertyInfo.Length; i++)
                {
                    // Properties that are null on both layers count as equal and produce no
                    // result.
                    if (thisType.GetProperty(myPropertyInfo[i].Name).GetValue(this, null) == null &&
                        cType.GetProperty(myPropertyInfo[i].Name).GetValue(comparisonObject, null) == null) { continue; }

                    //if one is null and one isn't null that must be a different value.
                    if (thisType.GetProperty(myPropertyInfo[i].Name).GetValue(this, null) == null ||
                        cType.GetProperty(myPropertyInfo[i].Name).GetValue(comparisonObject, null) == null)
                    {
                        // A property null on only one side is reported with the null message,
                        // holding both raw values and the display name looked up for that
                        // property.
                        returnedObject.Add(new DarwinComparisonResult(ApplicationSetup.ObjectIsNullMessage,
                            thisType.GetProperty(myPropertyInfo[i].Name).GetValue(this, null),
                            cType.GetProperty(myPropertyInfo[i].Name).GetValue(comparisonObject, null), ApplicationSetup.GetObjectDisplayRelator(GetType(), myPropertyInfo[i].Name)));
                    }
                    else if (thisType.GetProperty(myPropertyInfo[i].Name).GetValue(this, null).ToString() !=
                        cType.GetProperty(myPropertyInfo[i].Name).GetValue(comparisonObject, null).ToString())
                    {
                        returnedObject.Add(new DarwinComparisonResult(ApplicationSetup.NotEqualMessage,
                            thisType.GetProperty(myPropertyInfo[i].Name).GetValue(this, null),
                            cType.GetProperty(myPropertyInfo[i].Name).GetValue(comparisonObject, null), ApplicationSetup.GetObjectDisplayRelator(GetType(), myPropertyInfo[i].Name)));
                    }
                }
            }
            else
            {
                throw new ArgumentException("Comparison object must be of the same type.", "comparisonObject");
            }

            return returnedObject;
        }

        public List<ErrorObject> Validate(object ob)
        {
            List<ErrorObject> errorList = new List<ErrorObject>();
            List<ErrorObject> tempList = null;
            ErrorObject tempError = null;

            // Each scalar check passes the same ob context, the "DesignLayer" class name and the
            // field name. tempList is still null for all of these calls, because it is assigned
            // only in the material checks below. A null result means the value passed.
            tempError = ErrorCheckValue.CheckValue(ob, "DesignLayer", "interfaceFriction", m_dInterfaceFriction, tempList);
            if (tempError != null)
                errorList.Add(tempError);

            tempError = ErrorCheckValue.CheckValue(ob, "DesignLayer", "thickness", m_dThickness, tempList);
            if (tempError != null)
                errorList.Add(tempError);

            tempError = ErrorCheckValue.CheckValue(ob, "DesignLayer", "layerLevel", m_nLayerLevel, tempList);
            if (tempError != null)
                errorList.Add(tempError);

            tempError = ErrorCheckValue.CheckValue(ob, "DesignLayer", "layerType", m_nLayerType, tempList);
            if (tempError != null)
                errorList.Add(tempError);

            tempError = ErrorCheckValue.CheckValue(ob, "DesignLayer", "existingLayer", m_bExistingLayer, tempList);
            if (tempError != null)
                errorList.Add(tempError);

            tempError = ErrorCheckValue.CheckValue(ob, "DesignLayer", "cracking", m_dCracking, tempList);
            if (tempError != null)
                errorList.Add(tempError);

            tempError = ErrorCheckValue.CheckValue(ob, "DesignLayer", "rutting", m_dRutting, tempList);
            if (tempError != null)
                errorList.Add(tempError);

            // All present materials are validated, in the order asphalt, pcc, unbound, unlike
            // ToString and DarwinCompare, which use only the first one they find. Their errors
            // follow the layer's own errors in the list.
            if (m_oAsphalt != null)
            {
                tempList = m_oAsphalt.Validate(ob);
                foreach (ErrorObject currentErrorObject in tempList)
                {
                    errorList.Add(currentErrorObject);
                };
            }
            if (m_oPcc != null)
            {
                tempList = m_oPcc.Validate(ob);
                foreach (ErrorObject currentErrorObject in tempList)
                {
                    errorList.Add(currentErrorObject);
                };
            }
            if (m_oUnbound != null)
            {
                tempList = m_oUnbound.Validate(ob);
                foreach (ErrorObject currentErrorObject in tempList)
                {
                    errorList.Add(currentErrorObject);
                };
            }

            // Returns an empty list, not null, when no check reports an error.
            return errorList;
        }
    }
}
