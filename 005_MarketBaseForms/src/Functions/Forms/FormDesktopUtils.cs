/*
 * Declares an empty class with no members, state or behavior.
 */
using System.Windows.Forms;

namespace Market.Base.Forms.Functions.Forms
{
    public class FormDesktopUtils
    {
    }
}
