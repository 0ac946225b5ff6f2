using System;
using System.Windows.Forms;
using System.Drawing;

namespace DarwinObjects
{
    // This class holds all the undo/redo information as object.  This is so we don't have to updaet a bunch of static stuff
    // and can have our undo/redo object check the object and validate them as we Undo, without having to screw around with the interface.
    public class UndoRedoObject
    {
        private DateTime m_dateTimeRedo;
        private DateTime m_dateTimeUndo;
        private GridItem m_gridItem;
        private object m_objectRedo;
        private object m_objectUndo;
        private Point m_pointColumnRow;

        public Point ColumnRow
        {
            get
            {
                return m_pointColumnRow;
            }
            set
            {
                m_pointColumnRow = value;
            }
        }
        public GridItem GridItem
        {
            get
            {
                return m_gridItem;
            }
            set
            {
                m_gridItem = value;
            }
        }
        public object RedoObject
        {
            get
            {
                return m_objectRedo;
            }
            set
            {
                m_objectRedo = value;
            }
        }
        public DateTime TimeRedo
        {
            get
            {
                return m_dateTimeRedo;
            }
            set
            {
                m_dateTimeRedo = value;
            }
        }
        public DateTime TimeUndo
        {
            get
            {
                return m_dateTimeUndo;
            }
            set
            {
                m_dateTimeUndo = value;
            }
        }
        public object UndoObject
        {
            get
            {
                return m_objectUndo;
            }
            set
            {
                m_objectUndo = value;
            }
        }
    }
}
