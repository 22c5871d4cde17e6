/*
 * Business entity that adds nothing, returned for entity types without a dedicated class.
 */
namespace Market.Model.Business
{
    public class BusinessDefault : Entity.BaseBusinessEntity
    {
    }
}
