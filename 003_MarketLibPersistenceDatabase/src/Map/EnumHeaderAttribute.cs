/*
 * Marks an enum type with three boolean display flags, each false unless passed to the
 * constructor.
 */
using System;

namespace Market.Lib.Persistence.Database.Map
{
    [AttributeUsage(AttributeTargets.Enum)]
    public class EnumHeaderAttribute : Attribute
    {
        public bool VisibleColumnValue { get; set; }
        public bool AutoSearchColumnValue { get; set; }
        public bool DisplayMemberValue { get; set; }

        /// <summary>
        /// Optional parameters let a usage such as [EnumHeader(displayMemberValue: true)] set one
        /// flag and leave the rest false.
        /// </summary>
        public EnumHeaderAttribute(
                    bool visibleColumnValue = false, 
                    bool autoSearchColumnValue = false, 
                    bool displayMemberValue = false)
        {
            this.VisibleColumnValue = visibleColumnValue;
            this.AutoSearchColumnValue = autoSearchColumnValue;
            this.DisplayMemberValue = displayMemberValue;
        }
    }

}
