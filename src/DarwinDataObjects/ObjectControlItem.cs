/*
 * Read-only entry pairing an object's display name, revision, id and library flag, whose ToString
 * gives its display text.
 */
using System.ComponentModel;

namespace DarwinDataObjects
{
    public class ObjectControlItem
    {
        string _displayName;
        int _revisionNumber;
        int _objectID;
        bool _isLibrary;
        public ObjectControlItem()
        {
        }
        public ObjectControlItem(string displayName, int revisionNumber, int objectID, bool isLibrary)
        {
            _displayName = displayName;
            _revisionNumber = revisionNumber;
            _objectID = objectID;
            _isLibrary = isLibrary;

        }
        public bool IsLibrary { get { return _isLibrary; } }
        public int ObjectID { get { return _objectID; } }
        public string DisplayName
        {
            get { return _displayName; }
        }
        public int RevisionNumber { get { return _revisionNumber; } }
        /// <summary>
        /// Concatenation treats a null name as empty: name "Beam" at revision 3 gives "Beam
        /// Revision:3", and the parameterless constructor gives " Revision:0".
        /// </summary>
        public override string ToString()
        {
            return _displayName + " Revision:" + _revisionNumber.ToString();
        }

    }
}
