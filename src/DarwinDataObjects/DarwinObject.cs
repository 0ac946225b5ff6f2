/*
 * Base data object for design items: it carries descriptive, location, audit and user text,
 * identifiers, status flags and optional stochastic and locked-property lists, each exposed as a
 * virtual property tagged for a PropertyGrid and for XmlSerializer. Construction reads the
 * application's unit setting once to choose the unit flag, and the copy constructor rebuilds an
 * object from another through its virtual getters. ExportToXML writes the runtime type through a
 * save dialog, while UpdateObject and CommitObject are empty hooks that subclasses may override.
 * Members tagged XmlIgnore, such as isSaved and MemberProject, never reach the XML and keep their
 * field defaults when an object is read back.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Resources;

using System.Xml.Serialization;
using System.IO;


using DarwinObjects;

namespace DarwinDataObjects
{
    public class DarwinObject : GlobalizedObject
    {
        /// <summary>
        /// Field initializers run before this body, so m_bIsUSCustomary is already true here and
        /// only a metric setup flips it. XmlSerializer also calls this public constructor, so a
        /// deserialized object first takes the current setup and then has isUSCustomary overwritten
        /// if the XML holds that element.
        /// </summary>
        public DarwinObject() 
        { 
        
            if(MEDesign.ApplicationSetup.UnitType == MEDesign.eUnitType.METRIC)
            {
                m_bIsUSCustomary = false;
            }
        }

        /// <summary>
        /// Copy constructor. The two lists are copied entry by entry, so the copy's stochastic and
        /// locked lists are its own. isLibrary, isSaved, IsFactoral and MemberProject are not
        /// copied and keep their field defaults, so a copy is always unsaved-state true and never a
        /// library item.
        /// </summary>
        public DarwinObject(DarwinObject darwin) 
        {
            // Every value is read through the source's virtual properties, so a subclass override
            // of a getter decides what the copy receives.
            m_bHasLocked = darwin.hasLocked;
            m_bHasStochastic = darwin.hasStochastic;

            m_nLaneNumber = darwin.laneNumber;
            m_nObjectId = darwin.objectId;
            m_nObjectTypeId = darwin.objectTypeId;
            m_nRevisionNumber = darwin.revisionNumber;

            m_strApprover = darwin.approver;
            m_strApproverDate = darwin.approverDate;
            m_strAuthor = darwin.author;
            m_strAuthorDate = darwin.authorDate;
            m_StrCounty = darwin.county;

            m_strDescription =  darwin.description;
            m_strDirection = darwin.direction;
            m_strDisplayName = darwin.displayName;
            m_strDistrict = darwin.district;

            m_strFromStation = darwin.fromStation;
            m_strHighway = darwin.highway;
            m_strState = darwin.state;
            m_StrToStation = darwin.toStation;

            m_struser1 = darwin.user1;
            m_strUser2 = darwin.user2;
            m_strUser3 = darwin.user3;

            m_nStatus = darwin.status;

            // The null-conditional keeps a null source list null instead of making it empty;
            // otherwise each Stochastic and PropertyLocked is rebuilt by its own copy constructor.
            m_listStochastic = darwin.stochastic?.ConvertAll(s => new Stochastic(s));
            m_ListPropertyLocked = darwin.propertyLocked?.ConvertAll(p => new PropertyLocked(p));
            // The unit flag comes from the source, not from the current setup, so copying a
            // customary object under a metric setup still yields a customary copy.
            m_bIsUSCustomary = darwin.isUSCustomary;
        }

        #region Private members
        //New iFactoral member
        private MEDesignProject m_projectBelongs;

        // Display control properties
        private string m_strDescription = "";
        private string m_strState = "";
        private string m_strDistrict = "";
        private string m_StrCounty = "";
        private string m_strHighway = "";
        private string m_strDirection = "";
        private string m_strFromStation = "";
        private string m_StrToStation = "";
        private string m_strAuthor = "";
        /// <summary>
        /// Each date defaults to the clock at construction, read by separate initializers, so the
        /// two dates of a new object can differ slightly.
        /// </summary>
        private DateTime m_strAuthorDate = DateTime.Now;
        private string m_strApprover = "";
        private DateTime m_strApproverDate = DateTime.Now;
        private string m_strDisplayName = "";

        private string m_struser1 = "";
            private string m_strUser2 = "";
            private string m_strUser3 = "";

        // Identification delimiter
        private int m_nObjectTypeId;
        /// <summary>
        /// Starts at -1 and stays so until objectId is set; the copy constructor carries the
        /// source's id over.
        /// </summary>
        private long m_nObjectId = -1;
        private int m_nLaneNumber;
        private int m_nRevisionNumber;
        /// <summary>
        /// Defaults to 1; only the status setter and the copy constructor change it here.
        /// </summary>
        private int m_nStatus = 1;
        private bool m_bHasStochastic = false;
        private bool m_bHasLocked = false;
        private bool m_bIsLibrary = false;
        /// <summary>
        /// isSaved is XmlIgnore, so an object read from XML also starts true here.
        /// </summary>
        private bool m_bIsSaved = true; // need to be reset by Client
        private bool m_bIsUSCustomary = true;

        /// <summary>
        /// Both lists start null rather than empty, so readers of stochastic and propertyLocked
        /// must handle null.
        /// </summary>
        private List<Stochastic> m_listStochastic = null;
        private List<PropertyLocked> m_ListPropertyLocked = null;
        #endregion

        #region PropertyGrid editable properties
        /// <summary>
        /// Category groups the entry under MEDesign in a PropertyGrid and ReadOnly(false) leaves it
        /// editable; the same pair recurs on the text properties below.
        /// </summary>
        [ReadOnly(false)]
        [Category("MEDesign")]
        public virtual string displayName
        {
            get { return m_strDisplayName; }
            set
            {
                m_strDisplayName = value;
            }
        }

        [Category("MEDesign")]
        [ReadOnly(false)]
        public virtual string description
        {
            get { return m_strDescription; }
            set
            {
                m_strDescription = value;
            }
        }

		#region Audit Tracking
        [Category("MEDesign")]
        [ReadOnly(false)]
        public virtual string author
        {
            get { return m_strAuthor; }
            set
            {
                m_strAuthor = value;
            }
        }
        [Category("MEDesign")]
        [ReadOnly(false)]
        public virtual System.DateTime authorDate
        {
            get { return m_strAuthorDate; }
            set
            {
                m_strAuthorDate = value;
            }
        }
        [Category("MEDesign")]
        [ReadOnly(false)]
        public virtual string approver
        {
            get { return m_strApprover; }
            set
            {
                m_strApprover = value;
            }
        }
        [Category("MEDesign")]
        [ReadOnly(false)]
        public virtual System.DateTime approverDate
        {
            get { return m_strApproverDate; }
            set
            {
                m_strApproverDate = value;
            }
        }
		#endregion

        #region LocateProperties
        [Category("MEDesign")]
        [ReadOnly(false)]
        public virtual string state
        {
            get { return m_strState; }
            set
            {
                m_strState = value;
            }
        }
        [Category("MEDesign")]
        [ReadOnly(false)]
        public virtual string district
        {
            get { return m_strDistrict; }
            set
            {
                m_strDistrict = value;
            }
        }
        [Category("MEDesign")]
        [ReadOnly(false)]
        public virtual string county
        {
            get { return m_StrCounty; }
            set
            {
                m_StrCounty = value;
            }
        }
        [Category("MEDesign")]
        [ReadOnly(false)]
        public virtual string highway
        {
            get { return m_strHighway; }
            set
            {
                m_strHighway = value;
            }
        }
        [Category("MEDesign")]
        [ReadOnly(false)]
        public virtual string direction
        {
            get { return m_strDirection; }
            set
            {
                m_strDirection = value;
            }
        }
        [Category("MEDesign")]
        [ReadOnly(false)]
        public virtual string fromStation
        {
            get { return m_strFromStation; }
            set
            {
                m_strFromStation = value;
            }
        }
        [Category("MEDesign")]
        [ReadOnly(false)]
        public virtual string toStation
        {
            get { return m_StrToStation; }
            set
            {
                m_StrToStation = value;
            }
        }
        #endregion
		
        /// <summary>
        /// Browsable(false) hides the lane number from the PropertyGrid while it stays public for
        /// code and XML.
        /// </summary>
        [Browsable(false)]
        public virtual int laneNumber
        {
            get { return m_nLaneNumber; }
            set
            {
                m_nLaneNumber = value;
            }
        }
        
        #region USER DEFINED PROPERTIES
        [Category("MEDesign")]
        [ReadOnly(false)]
        public virtual string user1
        {
            get { return m_struser1; }
            set
            {
                m_struser1 = value;
            }
        }
        [Category("MEDesign")]
        [ReadOnly(false)]
        public virtual string user2
        {
            get { return m_strUser2; }
            set
            {
                m_strUser2 = value;
            }
        }
        [Category("MEDesign")]
        [ReadOnly(false)]
        public virtual string user3
        {
            get { return m_strUser3; }
            set
            {
                m_strUser3 = value;
            }
        }
        #endregion

        #region Browsable properties
        [Browsable(false)]
        public virtual int objectTypeId
        {
            get { return m_nObjectTypeId; }
            set
            {
                m_nObjectTypeId = value;
            }
        }
        [Browsable(false)]
        public virtual long objectId
        {
            get { return m_nObjectId; }
            set
            {
                m_nObjectId = value;
            }
        }
        #endregion
        
        /// <summary>
        /// ReadOnly(true) shows the revision in the grid without letting users edit it; the setter
        /// still works from code, the copy constructor and XML loading.
        /// </summary>
        [Category("MEDesign")]
        [ReadOnly(true)]
        public virtual int revisionNumber
        {
            get { return m_nRevisionNumber; }
            set
            {
                m_nRevisionNumber = value;
            }
        }
        /// <summary>
        /// This flag is stored apart from the stochastic list; nothing in this class keeps the two
        /// in step, so setting one leaves the other unchanged.
        /// </summary>
        [Browsable(false)]
        public virtual bool hasStochastic
        {
            get { return m_bHasStochastic; }
            set
            {
                m_bHasStochastic = value;
            }
        }
        /// <summary>
        /// Unlike hasStochastic this flag is visible and editable in the grid, and it is likewise
        /// independent of the propertyLocked list.
        /// </summary>
        [Category("MEDesign")]
        [ReadOnly(false)]
        public virtual bool hasLocked
        {
            get { return m_bHasLocked; }
            set
            {
                m_bHasLocked = value;
            }
        }
        [Browsable(false)]
        public virtual bool isLibrary
        {
            get { return m_bIsLibrary; }
            set
            {
                m_bIsLibrary = value;
            }
        }
        [Browsable(false)]
        public virtual int status
        {
            get { return m_nStatus; }
            set
            {
                m_nStatus = value;
            }
        }

        /// <summary>
        /// Set from the unit setup at construction; hidden from the grid but still written to XML,
        /// so a loaded object keeps the unit it was saved with.
        /// </summary>
        [Browsable(false)]
        public virtual bool isUSCustomary
        {
            get { return m_bIsUSCustomary; }
            set
            {
                m_bIsUSCustomary = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps this out of exported XML, so after loading it holds the field default of
        /// true.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public virtual bool isSaved
        {
            get { return m_bIsSaved; }
            set
            {
                m_bIsSaved = value;
            }
        }
        #endregion

        #region PropertyLocked

        /// <summary>
        /// The getter hands out the list itself, so callers who add or remove entries change this
        /// object's list directly.
        /// </summary>
        [Browsable(false)]
        public List<PropertyLocked> propertyLocked
        {
            get { return m_ListPropertyLocked; }
            set { m_ListPropertyLocked = value; }
        }

        #endregion

        #region iFactoral

        [NonSerialized]
        [XmlIgnore]
        [Browsable(false)]
        private bool bIsFactoral = false;

        /// <summary>
        /// Held in memory only: XmlIgnore keeps it out of XML, and it starts false in every new
        /// object.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool IsFactoral
        {
            get { return bIsFactoral; }
            set { bIsFactoral = value; }
        }

        #endregion

        #region Members
        /// <summary>
        /// Derives from UITypeEditor without overriding anything, so wherever it is used it behaves
        /// as the base editor does.
        /// </summary>
        internal class IntEditor : UITypeEditor
        {
            public IntEditor()
            {
            }
        }

        [Browsable(false)]
        public List<Stochastic> stochastic
        {
            get { return m_listStochastic; }
            set { m_listStochastic = value; }
        }
        #endregion

        #region Serialization
        /// <summary>
        /// The owning project is XmlIgnore, so exported XML carries no back-reference and a loaded
        /// object has a null project until one is assigned.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public MEDesignProject MemberProject
        {
            get { return m_projectBelongs; }
            set { m_projectBelongs = value; }
        }
        #endregion

        #region Write to XML file
        /// <summary>
        /// Shows the save dialog at the given folder and writes only on OK; cancelling writes
        /// nothing. The serializer is built from the runtime type, so subclass fields are written
        /// too. The writer is closed even if Serialize throws.
        /// </summary>
        public virtual void ExportToXML(string strSavePath, SaveFileDialog saveFileDialog)
        {
            // The folder is set before ShowDialog so the dialog opens there; the chosen file name
            // is read only after OK.
            saveFileDialog.InitialDirectory = strSavePath;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                XmlSerializer xmlSerializer = new XmlSerializer(this.GetType());
                // StreamWriter given just a path replaces an existing file rather than appending
                // to it.
                using (TextWriter tw = new StreamWriter(saveFileDialog.FileName))
                {
                    xmlSerializer.Serialize(tw, this);
                }
            }
        }
        #endregion

        #region Virtual void functions
        /// <summary>
        /// Both hooks do nothing here; a subclass that does not override them gets no update or
        /// commit behavior.
        /// </summary>
        public virtual void UpdateObject() { }
        public virtual void CommitObject() { }
        #endregion
    }
}
