using System.Drawing;

namespace MiniOS7_Utility
{
    /// <summary>
    /// A plain holder with no validation; IndentLevel is stored as given and is not recomputed when
    /// FullName changes.
    /// </summary>
    public class Driver
    {
        /// <summary>
        /// The name used by the treeview or the combobox
        /// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// The full path to the inf (and the folder its in)
        /// </summary>
        public string FullName { get; set; }
        /// <summary>
        /// The icon used to represent the driver in the treeview and the combobox
        /// </summary>
        public Icon iIcon { get; set; }
        /// <summary>
        /// Precalculated from the driver path, essntially this is how many "slashes" the full name has.
        /// </summary>
        public int IndentLevel { get; set; }
    }
}
