/*
 * Menu entry and untyped payload shared by every collector parameter object.
 */
using Market.Model.Entity.Sistema;

namespace Market.Base.Forms.Functions.Forms
{
    public class ParamsFrmColetor
    {
        public Menu MenuForm { get; set; }
        public object Obj { get; set; }
    }
}
