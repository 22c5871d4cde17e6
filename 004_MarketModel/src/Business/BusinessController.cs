/*
 * Creates business objects for entity types through one EntityFactory, which is built on the first
 * call and reused afterwards.
 */
using Market.Model.Business.Entity;
using System;

namespace Market.Model.Business
{
    public static class BusinessController
    {
        private static EntityFactory entityFactory;

        private static EntityFactory getEntityFactory()
        {
            if (entityFactory == null) { entityFactory = new EntityFactory(); }
            return entityFactory;
        }

        public static BaseBusinessEntity CreateBusinessEntity(Type typeObj)
        {
            return getEntityFactory().CreateBusiness(typeObj);
        }
    }
}
