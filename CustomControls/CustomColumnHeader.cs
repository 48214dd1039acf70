/*
 * CustomColumnHeader: the column header used in the program's list views.
 */
using System.Windows.Forms;

namespace CustomControls
{
    public class CustomColumnHeader : ColumnHeader
    {
    }
}
