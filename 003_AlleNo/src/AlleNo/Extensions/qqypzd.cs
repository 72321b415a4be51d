using System;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Extends the functionality of the <see cref="T:AlleNo.qqypyy.vwwmmp" /> node with cell reference information.
    /// </summary>
    internal sealed class qqypzd : qqypyx
    {
        /// <summary>
        /// Indicates whether the next node can be a method name or not.
        /// </summary>
        private bool nextCanBeMethodName;

        /// <summary>
        /// Contains the properties expected by a node to be processed correctly.
        /// </summary>
        private qqypyw referenceFlags;

        /// <summary>
        /// Row number extracted from the cell reference.
        /// </summary>
        private int row;

        /// <summary>
        /// Number of the column extracted from the cell reference.
        /// </summary>
        private int column;

        /// <summary>
        /// Type of the extended node.
        /// </summary>
        private qqyqba nodeKind;

        /// <summary>
        /// References to a parsed cell.
        /// </summary>
        private qqyqbd cellReference;

        /// <summary>
        /// Indicates if a node belongs to a referenced cell.
        /// </summary>
        public bool pxlraf;

        /// <summary>
        /// Indicates whether the cell reference will be sent in absolute mode or not.
        /// </summary>
        public bool pxlrag;

        /// <summary>
        /// True only when both pxlraf and pxlrag are false.
        /// </summary>
        public bool qrfsoj
        {
            get
            {
                if (!pxlraf)
                {
                    return !pxlrag;
                }
                return false;
            }
        }

        /// <summary>
        /// Stores the referenced cell instance.
        /// </summary>
        /// <param name="reference">Instance of the referenced cell.</param>
        public void jgixtl(qqyqbd reference)
        {
            cellReference = reference;
        }

        /// <summary>
        /// Retrieves the cell reference in worksheet information.
        /// </summary>
        public qqyqbd jgixtm()
        {
            return cellReference;
        }

        /// <summary>
        /// Method for getting a flag indicating whether the next node could be a name of a method.
        /// </summary>
        public bool jgixtn()
        {
            return nextCanBeMethodName;
        }

        /// <summary>
        /// Stores a flag indicating whether the next node could be the name of a method.
        /// </summary>
        /// <param name="value">Flag to be stored in <see cref="F:AlleNo.qqypzd.nextCanBeMethodName" />.</param>
        public void jgixto(bool value)
        {
            nextCanBeMethodName = value;
        }

        /// <summary>
        /// Method to get the row number extracted from the cell reference.
        /// </summary>
        public int jgixtp()
        {
            return row;
        }

        /// <summary>
        /// Stores the row number extracted from the cell reference.
        /// </summary>
        /// <param name="value">Row number to be stored</param>
        public void jgixtq(int value)
        {
            // Any int is stored as given, including negative values, with no range check.
            row = value;
        }

        /// <summary>
        /// Method to retrieve the column number extracted from the cell reference.
        /// </summary>
        public int jgixtr()
        {
            return column;
        }

        /// <summary>
        /// Stores the column number extracted from the cell reference.
        /// </summary>
        /// <param name="value">Column number to be stored.</param>
        public void jgixts(int value)
        {
            // Any int is stored as given, including negative values, with no range check.
            column = value;
        }

        /// <summary>
        /// Stores the type of the node to which the cell reference belongs.
        /// </summary>
        public void jgixtt(qqyqba value)
        {
            nodeKind = value;
        }

        /// <summary>
        /// Retrieves the type of the node the cell reference belongs to.
        /// </summary>
        public qqyqba jgixtu()
        {
            return nodeKind;
        }

        /// <summary>
        /// Stores the special properties that the node will contain.
        /// </summary>
        /// <param name="flags">Properties in bitfield enumeration type.</param>
        public void jgixtv(qqypyw flags)
        {
            // Replaces every flag at once; bits not present in the argument are cleared.
            referenceFlags = flags;
        }

        /// <summary>
        /// Method to return a value where <c>true</c> indicates that the node reference is absolute row and column.
        /// </summary>
        public bool jgixtw()
        {
            // Only the one tested bit counts; any other bits in referenceFlags do not affect the
            // result.
            return (referenceFlags & qqypyw.gnujpm) != 0;
        }

        /// <summary>
        /// Method to return a value where <c>true</c> indicates that the reference to the node is absolutely column.
        /// </summary>
        public bool jgixtx()
        {
            return (referenceFlags & qqypyw.gnujpk) != 0;
        }

        /// <summary>
        /// Method to return a value where <c>true</c> indicates that the reference to the node is absolute row.
        /// </summary>
        public bool jgixty()
        {
            return (referenceFlags & qqypyw.gnujpm) != 0;
        }

        /// <summary>
        /// Method to return a value where <c>true</c> indicates that the node reference is relative row and column.
        /// </summary>
        public bool jgixtz()
        {
            return (referenceFlags & qqypyw.gnujpj) != 0;
        }

        /// <summary>
        /// Method to return a value where <c>true</c> indicates that the reference to the node is relatively column.
        /// </summary>
        public bool jgixua()
        {
            return (referenceFlags & qqypyw.gnujpk) != 0;
        }

        /// <summary>
        /// Method to return a value where <c>true</c> indicates that the node reference is a relative row.
        /// </summary>
        public bool jgixub()
        {
            return (referenceFlags & qqypyw.gnujpm) != 0;
        }
    }
}
