/*
 * Holds one layer's name, type and thickness, plus a flag marking the last layer, which is built
 * without a thickness. The flag and the thickness are tied together through their setters.
 * Assigning Thickness always clears the flag, and clearing the flag through LastLayer sets
 * Thickness to 10.0.
 */
namespace DarwinObjects
{
    /// <summary>
    /// This class contains the fatal properties about a single layer in a pavement
    /// orignally designed to be used with the PvEditControl
    /// </summary>
    public class LayerObject
    {
        private bool m_bLastLayer = false;
        private double m_dThickness;
        private string m_strLayerName;
        private string m_strLayerType;

        /// <summary>
        /// Thickness is assigned last through its property, which leaves LastLayer false.
        /// </summary>
        public LayerObject(string strLayerName, string strLayerType, double dThickness)
        {
            this.LayerType = strLayerType;
            this.Name = strLayerName;
            this.Thickness = dThickness;
        }
        /// <summary>
        /// The flag is set on the field directly, not through the property, so Thickness stays at
        /// 0.
        /// </summary>
        public LayerObject(string strLayerName, string strLayerType) // Last Layer
        {
            this.LayerType = strLayerType;
            this.Name = strLayerName;
            m_bLastLayer = true;
        }

        public bool LastLayer
        {
            get
            {
                return m_bLastLayer;
            }
            // Setting true keeps the current thickness. Setting false resets the thickness to 10.0
            // even when one was already set, so a 4.0 layer becomes 10.0.
            set
            {
                m_bLastLayer = value;
                if (m_bLastLayer == false)
                    this.Thickness = 10.0;
            }
        }
        public string LayerType
        {
            get
            {
                return m_strLayerType;
            }
            set
            {
                m_strLayerType = value;
            }
        }
        public string Name
        {
            get
            {
                return m_strLayerName;
            }
            set
            {
                m_strLayerName = value;
            }
        }
        public double Thickness
        {
            get
            {
                return m_dThickness;
            }
            // Any assignment, even 0, marks the layer as not last.
            set
            {
                m_bLastLayer = false;
                m_dThickness = value;
            }
        }
    }
}
