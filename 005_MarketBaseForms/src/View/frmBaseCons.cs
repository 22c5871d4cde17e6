/*
 * Declares an empty class with no members and no base type.
 */
namespace Market.Base.Forms.View
{
    public class frmBaseCons 
    {

	}
}
