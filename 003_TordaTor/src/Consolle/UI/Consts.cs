using System.Windows.Forms;

namespace TordaTor.Consolle.UI
{
    #region ENUM
    /// <summary> The ListViews messages.</summary>
    public enum LVM : int
    {
        /// <summary>The first list-view message.</summary>
        LVM_FIRST = 0x1000,

        /// <summary>
        /// Message ids are offsets from LVM_FIRST: 0x1000 + 54 = 0x1036, 0x1000 + 55 = 0x1037.
        /// </summary>
        LVM_SETEXTENDEDLISTVIEWSTYLE = LVM_FIRST + 54,
        LVM_GETEXTENDEDLISTVIEWSTYLE = LVM_FIRST + 55,
    }

    /// <summary> 
    /// Extended list-view styles.
    /// </summary>
    public enum LVS_EX : int
    {
        /// <summary> Display horizontal and vertical grid lines. </summary>
        LVS_EX_GRIDLINES = 0x00000001,
        /// <summary> Allow images for subitems. </summary>
        LVS_EX_SUBITEMIMAGES = 0x00000002,
        /// <summary> Display check boxes next to items. </summary>
        LVS_EX_CHECKBOXES = 0x00000004,
        /// <summary>
        /// Each style is a single bit, so styles combine with bitwise OR into one extended style
        /// value.
        /// </summary>
        LVS_EX_TRACKSELECT = 0x00000008,
        LVS_EX_HEADERDRAGDROP = 0x00000010,
        LVS_EX_FULLROWSELECT = 0x00000020,
        LVS_EX_ONECLICKACTIVATE = 0x00000040,
        LVS_EX_TWOCLICKACTIVATE = 0x00000080,
        LVS_EX_FLATSB = 0x00000100,
        LVS_EX_REGIONAL = 0x00000200,
        LVS_EX_INFOTIP = 0x00000400,
        LVS_EX_UNDERLINEHOT = 0x00000800,
        LVS_EX_UNDERLINECOLD = 0x00001000,
        LVS_EX_MULTIWORKAREAS = 0x00002000,
        LVS_EX_LABELTIP = 0x00004000,
        LVS_EX_BORDERSELECT = 0x00008000,
        /// <summary> Paint via double-buffering, which reduces flicker.</summary>
        LVS_EX_DOUBLEBUFFER = 0x00010000,
        LVS_EX_HIDELABELS = 0x00020000,
        LVS_EX_SINGLEROW = 0x00040000,
        /// <summary> Move icons to nearest "grid" position when dragging.</summary>
        LVS_EX_SNAPTOGRID = 0x00080000,
        /// <summary>
        /// Highest bit used here is 0x00100000, bit 20.
        /// </summary>
        LVS_EX_SIMPLESELECT = 0x00100000
    }
    #endregion
}
