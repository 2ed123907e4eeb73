/*
 * A ComboBox subclass that adds no members of its own.
 */
using System.Windows.Forms;

namespace SysFramework.Tools.SysComboBox
{
    public class SysComboBox : ComboBox
    {
    }
}
