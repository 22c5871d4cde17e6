/*
 * Two member-less markers: LookupAttribute may tag classes, interfaces, properties or fields;
 * SuppressLookupAttribute only properties or fields.
 */
using System;

namespace Market.Lib.Persistence.Database.Map
{

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Interface)]
    public class LookupAttribute : Attribute
    {

    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class SuppressLookupAttribute : Attribute
    {

    }
}
