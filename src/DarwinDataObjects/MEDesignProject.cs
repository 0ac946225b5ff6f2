/*
 * Acts as the root of a project: it holds axleLoadMain, climateObject, designProject, pCCRehab,
 * traffic and an optional trafficSpecialAxle, and forwards comparison and validation to them.
 * DarwinCompare and Validate call the children in a fixed order and concatenate their results, so
 * each child's results stay together. The three public On methods raise the completion events with
 * the project itself as the argument. ProjectPath is marked XmlIgnore and is left out of XML
 * serialization; errorHash and VersionNumber are not excluded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace DarwinDataObjects
{
    public class MEDesignProject : IDarwinComparison, IErrorCheck
    {
        public string VersionNumber { get; set; } = "2.2";
        #region globals
        // Declarations 
        private AxleLoadMain m_oAxleLoadMain = new AxleLoadMain();
        private ClimateObject m_oClimateObject = new ClimateObject();
        private DesignProject m_oDesignProject = new DesignProject();
        private PCCRehab m_oPCCRehab = new PCCRehab();
        private Traffic m_oTraffic = new Traffic();
        /// <summary>
        /// Null unless a caller assigns one, while the other children start as new instances.
        /// Comparison checks it for null, and Validate leaves it out.
        /// </summary>
        private TrafficSpecialAxle m_oTrafficSpecialAxle = null;
        private String m_strProjectPath = "";
        private string m_strErrorHash = null;
        #endregion

        #region Events
        public event OnSuccessfulProjectAndReportCompletionHandler OnSuccessfulProjectAndReportCompletion;
        public event OnSuccessfulMinThicknessOptimizationCompletionHandler OnSuccessfulMinThicknessOptimizationCompletion;
        public event OnSuccessfulProjectRunHandler OnSuccessfulProjectRunCompletion;
        #endregion

        #region constructors

        public MEDesignProject()
        {
        }
        /// <param name="project">top project object</param>
        public MEDesignProject(MEDesignProject project)
        {
            // Takes the child objects from project's properties. VersionNumber keeps its default
            // "2.2", and ProjectPath, errorHash and event subscribers are not carried over.
            m_oAxleLoadMain = project.axleLoadMain;
            m_oClimateObject = project.climateObject;
            m_oDesignProject = project.designProject;
            m_oPCCRehab = project.pCCRehab;
            m_oTraffic = project.traffic;
            m_oTrafficSpecialAxle = project.trafficSpecialAxle;
        }
        #endregion


        #region Iproject Member

        public ClimateObject climateObject
        {
            get
            {
                return m_oClimateObject;
            }
            set
            {
                m_oClimateObject = value;
            }
        }

        public DesignProject designProject
        {
            get
            {
                return m_oDesignProject;
            }
            set
            {
                m_oDesignProject = value;
            }
        }

        public PCCRehab pCCRehab
        {
            get
            {
                return m_oPCCRehab;
            }
            set
            {
                m_oPCCRehab = value;
            }
        }


        public Traffic traffic
        {
            get
            {
                return m_oTraffic;
            }
            set
            {
                m_oTraffic = value;
            }
        }

        public TrafficSpecialAxle trafficSpecialAxle
        {
            get
            {
                return m_oTrafficSpecialAxle;
            }
            set
            {
                m_oTrafficSpecialAxle = value;
            }
        }
        #endregion

        public string errorHash
        {
            get
            {
                return m_strErrorHash;
            }
            set
            {
                m_strErrorHash = value;
            }
        }

        [XmlIgnore]
        public String ProjectPath
        {
            get
            {
                return m_strProjectPath;
            }
            set
            {
                m_strProjectPath = value;
            }
        }


        public AxleLoadMain axleLoadMain
        {
            get
            {
                return m_oAxleLoadMain;
            }
            set
            {
                m_oAxleLoadMain = value;
            }
        }


        /// <summary>
        /// Throws if designProject or its displayName is null.
        /// </summary>
        public override string ToString()
        {
            return this.designProject.displayName.ToString();
        }
        #region IDarwinComparison Members

        /// <summary>
        /// Compares the children in the order axleLoadMain, climateObject, designProject, pCCRehab,
        /// traffic, then trafficSpecialAxle. obj must be an MEDesignProject, and the five main
        /// children must be non-null on this side, since they are called without checks.
        /// </summary>
        public List<DarwinComparisonResult> DarwinCompare(Object obj)
        {
            List<DarwinComparisonResult> ObjectErrorList = new List<DarwinComparisonResult>();
            MEDesignProject comparisonObject = (MEDesignProject)obj;

            ObjectErrorList.AddRange(axleLoadMain.DarwinCompare(comparisonObject.axleLoadMain));
            ObjectErrorList.AddRange(climateObject.DarwinCompare(comparisonObject.climateObject));
            ObjectErrorList.AddRange(designProject.DarwinCompare(comparisonObject.designProject));
            ObjectErrorList.AddRange(pCCRehab.DarwinCompare(comparisonObject.pCCRehab));
            ObjectErrorList.AddRange(traffic.DarwinCompare(comparisonObject.traffic));
            // trafficSpecialAxle is compared only when both projects have one; when only one side
            // has it, nothing is reported.
            if (trafficSpecialAxle != null && comparisonObject.trafficSpecialAxle != null)
            {
                ObjectErrorList.AddRange(trafficSpecialAxle.DarwinCompare(comparisonObject.trafficSpecialAxle));
            }
            return ObjectErrorList;
        }

        #endregion

        #region IErrorCheck Members

        /// <summary>
        /// Appends each child's errors in the order axleLoadMain, climateObject, designProject,
        /// pCCRehab, traffic, passing dmp to each one; trafficSpecialAxle is not validated. The
        /// first list allocated is replaced by the first child's result before it is used.
        /// </summary>
        public List<ErrorObject> Validate(Object dmp)
        {
            List<ErrorObject> list = new List<ErrorObject>();
            List<ErrorObject> returnList = new List<ErrorObject>();
            
            list = axleLoadMain.Validate(dmp);
            foreach (ErrorObject errorObject in list)
            {
                returnList.Add(errorObject);
            }

            list = climateObject.Validate(dmp);
            foreach (ErrorObject errorObject in list)
            {
                returnList.Add(errorObject);
            }

            list = designProject.Validate(dmp);
            foreach (ErrorObject errorObject in list)
            {
                returnList.Add(errorObject);
            }


            list = pCCRehab.Validate(dmp);
            foreach (ErrorObject errorObject in list)
            {
                returnList.Add(errorObject);
            }

            list = traffic.Validate(dmp);
            foreach (ErrorObject errorObject in list)
            {
                returnList.Add(errorObject);
            }

            return returnList;
        }
        #endregion

        /// <summary>
        /// Raises OnSuccessfulProjectAndReportCompletion with this project. The null check makes
        /// the call do nothing when no handler is subscribed.
        /// </summary>
        public void OnSuccessfulRunAndReportGeneration()
        {
            if (OnSuccessfulProjectAndReportCompletion != null)
            {
                OnSuccessfulProjectAndReportCompletion(this);
            }
        }

        /// <summary>
        /// Same pattern for OnSuccessfulProjectRunCompletion: it is raised with this project only
        /// if a handler is attached.
        /// </summary>
        public void OnSuccessfulProjectRun()
        {
            if (OnSuccessfulProjectRunCompletion != null)
            {
                OnSuccessfulProjectRunCompletion(this);
            }
        }

        /// <summary>
        /// Raises OnSuccessfulMinThicknessOptimizationCompletion with this project when at least
        /// one handler is attached.
        /// </summary>
        public void OnSuccessfulMinThicknessOptimizationRun()
        {
            if (OnSuccessfulMinThicknessOptimizationCompletion != null)
            {
                OnSuccessfulMinThicknessOptimizationCompletion(this);
            }
        }
    }
}
