/*
 * Each class has no members and serves only as a carrier for its Domain attribute, which fixes a
 * DataType and a Size. When such a class is assigned to Field.Domain or FieldView.Domain, the
 * setter looks up a definition through DatabaseUtils.GetDomain and copies its DataType and Size
 * (Field also copies Precision) onto the column. Editing one attribute here therefore changes
 * every column that references the class.
 */
using System;

namespace Market.Lib.Persistence.Database.Map
{
    /// <summary>
    /// Define padrão Grande
    /// </summary>
    [Domain(DataType = DataType.Varchar, Size = 30)]
    public class DmVarchar30
    {
        public DmVarchar30()
        {
        }

    }
    [Domain(DataType = DataType.Varchar, Size = 35)]
    public class DmVarchar35
    {
        public DmVarchar35()
        {
        }

    }
    [Domain(DataType = DataType.Varchar, Size = 40)]
    public class DmVarchar40
    {
        public DmVarchar40()
        {
        }

    }

    [Domain(DataType = DataType.Varchar, Size = 50)]
    public class DmVarchar50
    {
        public DmVarchar50()
        {
        }

    }

    [Domain(DataType = DataType.Varchar, Size = 60)]
    public class DmVarchar60
    {
        public DmVarchar60()
        {
        }

    }

    [Domain(DataType = DataType.Varchar, Size = 100)]
    public class DmVarchar100
    {
        public DmVarchar100()
        {
        }

    }

    [Domain(DataType = DataType.Varchar, Size = 200)]
    public class DmVarchar200
    {
        public DmVarchar200()
        {
        }
    }

    [Domain(DataType = DataType.Varchar, Size = 500)]
    public class DmVarchar500
    {
        public DmVarchar500()
        {
        }

    }

    [Domain(DataType = DataType.Varchar, Size = 1000)]
    public class DmVarchar1000
    {
        public DmVarchar1000()
        {
        }
    }

    /// <summary>
    /// Largest text domain here, at 10000 characters, against the 30 to 1000 range of the classes
    /// above.
    /// </summary>
    [Domain(DataType = DataType.Varchar, Size = 10000)]
    public class DmVarchar10000
    {
        public DmVarchar10000()
        {
        }
    }


    /// <summary>
    /// A varchar of 14 characters, sized separately from the generic DmVarchar series.
    /// </summary>
    [Domain(DataType = DataType.Varchar, Size = 14)]
    public class DmCdBarras
    {
        public DmCdBarras()
        {

        }

    }

    /// <summary>
    /// Char domains are fixed-length with sizes 1, 2 and 3, unlike the Varchar series above.
    /// </summary>
    [Domain(DataType = DataType.Char, Size = 1)]
    public class DmChar
    {
        public DmChar()
        {
        }

    }

    [Domain(DataType = DataType.Char, Size = 2)]
    public class DmChar2
    {
        public DmChar2()
        {
        }

    }

    [Domain(DataType = DataType.Char, Size = 3)]
    public class DmChar3
    {
        public DmChar3()
        {
        }

    }
    /// <summary>
    /// Date, Time and DateTime domains also set Size (10, 10 and 20), since FieldTypeDefinition
    /// leaves the meaning of Size to each data type.
    /// </summary>
    [Domain(DataType = DataType.Date, Size = 10)]
    public class DmData
    {
        public DmData()
        {
        }
    }

    [Domain(DataType = DataType.Time, Size = 10)]
    public class DmHora
    {
        public DmHora()
        {
        }

    }
    [Domain(DataType = DataType.DateTime, Size = 20)]
    public class DmDataHora
    {
        public DmDataHora()
        {
        }

    }
}
