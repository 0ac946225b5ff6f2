using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using DarwinObjects;

namespace DarwinDataObject
{
    /// <summary>
    /// Type editor for the validation errors and warnings
    /// </summary>
    public class DarwinTypeEditor : UITypeEditor
    {
        /// <summary>
        /// Range limits for the property being painted; set in GetPaintValueSupported, which must
        /// run before CheckDarwinValue uses them.
        /// </summary>
        private DarwinObjects.InterfaceRangeObject m_iro = null;
        /// <summary>
        /// Status codes: -1 non-numeric, 0 good, 1 warning, 2 error.
        /// </summary>
        private int m_nStatus = 0;
        private string m_strMessage = "";
        private ToolTip m_toolTip = new System.Windows.Forms.ToolTip();

        /// <summary>
        /// Is there an editor for this object?
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            // Always returns true so the grid calls PaintValue; the real work is caching the range
            // object for this class and property.
            string strPropName = context.PropertyDescriptor.Name;
            // Namespace prefixes and tabs are removed so the name matches the keys used by
            // GetInterfaceObject.
            string strClassName = context.Instance.GetType().ToString().
					Replace("DarwinDataObjects.", "").Replace("\t", "").Replace("MEDesign.", "");

            m_iro = DarwinDataObjects.DarwinDataObjectGlobal.GetInterfaceObject(strClassName, strPropName);

            return true;
        }

        /// <summary>
        /// Paint the value using the Darwin logic for a yellow warning or a red error
        /// </summary>
        /// <param name="e"></param>
        public override void PaintValue(PaintValueEventArgs e)
        {
            DarwinDataObjects.ErrorStatus StrErrorChecking = null;
            string strPropName = e.Context.PropertyDescriptor.Name;

            //	Get the darwin object error checking first
            if (e.Context.Instance.GetType().GetMethod("CheckForError") != null)
            {
                object[] oArgs = { strPropName };
                StrErrorChecking = (DarwinDataObjects.ErrorStatus)e.Context.Instance.GetType().GetMethod("CheckForError").Invoke(e.Context.Instance, oArgs);
            }

            //	Set the status that has been returned
            if (StrErrorChecking != null)
            {
                m_nStatus = StrErrorChecking.Status;
                m_strMessage = StrErrorChecking.Message;
            }
            else //	If we didn't get a status back, check the default values
            {
                // This path does not change the message field itself; CheckDarwinValue sets or
                // keeps it.
                m_nStatus = CheckDarwinValue(e.Value);
            }

            // Message text is offset by about 7 pixels per character of the value so it lands
            // after the displayed value.
            int TextLength = Convert.ToString(e.Value).Length;
            Rectangle rect = e.Bounds;

            //=================================================
            //Need to get the Project out of this
            //Then call the update to the properties window
            //errors
            DarwinDataObjects.DarwinMemberProject CurrInstance = null;
            DarwinDataObjects.MEDesignProject CurrProject = null;
            string sInstance = "";
            // The project and instance label are needed so the project error list can be keyed to
            // the right entry.
            if (e.Context.Instance is DarwinDataObjects.DarwinObject)
            {
                DarwinDataObjects.DarwinObject CurrDarwinObject = (DarwinDataObjects.DarwinObject)e.Context.Instance;
                CurrProject = CurrDarwinObject.MemberProject;
                sInstance = e.Context.Instance.ToString();
            }
            else if (e.Context.Instance is DarwinDataObjects.DarwinMemberProject)
            {
                CurrInstance = (DarwinDataObjects.DarwinMemberProject)e.Context.Instance;
                CurrProject = CurrInstance.MemberProject;
                sInstance = CurrInstance.Instance;
            }
            //=================================================

            switch (m_nStatus)
            {
                case 0:
                    e.Graphics.DrawImage(DarwinDataObjects.DarwinDataObjectGlobal.GoodImage, 6, 3);
                    // A good value clears any stored error for this property.
                    DarwinDataObjects.DarwinDataObjectGlobal.ProjectErrors.UpdatePropertyGridError(CurrProject, e.Context.PropertyDescriptor.ComponentType.Name, sInstance, e.Context.PropertyDescriptor.DisplayName, null, false);
                    break;
                case 1:
                    e.Graphics.DrawImage(DarwinDataObjects.DarwinDataObjectGlobal.WarningImage, 6, 3);
                    e.Graphics.DrawString(m_strMessage, DarwinDataObjects.DarwinDataObjectGlobal.WarningFont, Brushes.Black, e.Bounds.Width + 10 + (TextLength * 7), 0);
                    DarwinDataObjects.DarwinDataObjectGlobal.ProjectErrors.UpdatePropertyGridError(CurrProject, e.Context.PropertyDescriptor.ComponentType.Name, sInstance, e.Context.PropertyDescriptor.DisplayName, m_strMessage, false);
                    break;
                case 2:
                    e.Graphics.DrawImage(DarwinDataObjects.DarwinDataObjectGlobal.ErrorImage, 6, 3);
                    e.Graphics.DrawString(m_strMessage, DarwinDataObjects.DarwinDataObjectGlobal.ErrorFont, Brushes.Black, e.Bounds.Width + 10 + (TextLength * 7), 0);
                    // The trailing true marks this entry as an error rather than a warning.
                    DarwinDataObjects.DarwinDataObjectGlobal.ProjectErrors.UpdatePropertyGridError(CurrProject, e.Context.PropertyDescriptor.ComponentType.Name, sInstance, e.Context.PropertyDescriptor.DisplayName, m_strMessage, true);
                    break;
            }
        }

        /// <summary>
        /// Check the darwin values to see if we should display an error or a warning
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int CheckDarwinValue(object value)
        {
            m_nStatus = 0;
            bool blIsNumeric = IsNumeric(value);
            // Non-short-circuit & is used, but both operands are plain values, so it behaves like
            // && here.
            if (m_iro != null & blIsNumeric)
            {
                try
                {
                    double dValue = double.Parse(value.ToString());
                    // Absolute limits are checked before recommended ones, so an error outranks a
                    // warning; only the first breached limit is reported.
                    if (m_iro.AbsoluteMinimum != null && dValue < m_iro.AbsoluteMinimum.GetValueOrDefault())
                    {
                        m_strMessage = DarwinDataObjects.DarwinDataObjectGlobal.AbsoluteMinimumWarning + "(" + m_iro.AbsoluteMinimum.ToString() + ")";
                        m_nStatus = 2;
                    }
                    else if (m_iro.AbsoluteMaximum != null && dValue > m_iro.AbsoluteMaximum.GetValueOrDefault())
                    {
                        m_strMessage = DarwinDataObjects.DarwinDataObjectGlobal.AbsoluteMaximumWarning + "(" + m_iro.AbsoluteMaximum.ToString() + ")";
                        m_nStatus = 2;
                    }
                    else if (m_iro.RecommendedMaximum != null && dValue > m_iro.RecommendedMaximum.GetValueOrDefault())
                    {
                        m_strMessage = DarwinDataObjects.DarwinDataObjectGlobal.MaximumWarning + "(" + m_iro.RecommendedMaximum.ToString() + ")";
                        m_nStatus = 1;
                    }
                    else if (m_iro.RecommendedMinimum != null && dValue < m_iro.RecommendedMinimum.GetValueOrDefault())
                    {
                        m_strMessage = DarwinDataObjects.DarwinDataObjectGlobal.MinimumWarning + "(" + m_iro.RecommendedMinimum.ToString() + ")";
                        m_nStatus = 1;
                    }
                }
                catch
                {
                    //	The value that the user has entered is not a valid number for the type (not a valid int or double)
                    //	So this should always be an error
                    m_nStatus = 2;
                }
            }
            else if (blIsNumeric == false)
            {
                //	-1 will cause us to display nothing except the error in the properties window
                m_nStatus = -1;
            }
            else //	Else we will not be checking the value and return a good status
            {
                // No range object for this property means no check is applied.
                m_strMessage = "";
                m_nStatus = 0;
            }

            return m_nStatus;
        }

        /// <summary>
        /// Check if the property value is numeric.  If the value is numeric we need to get the min and max
        /// </summary>
        /// <param name="Expression"></param>
        /// <returns></returns>
        public bool IsNumeric(object Expression)
        {
            // Only the parse result matters; the parsed number is discarded.
            double retNum = -1;
            bool isNum = false;
            if (Expression != null)
            {
                isNum = Double.TryParse(Expression.ToString(), out retNum);
            }

            return isNum;
        }
    }
}
