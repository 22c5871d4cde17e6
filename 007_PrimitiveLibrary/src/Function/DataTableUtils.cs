/*
 * A DataTable that also keeps a record cursor, RecNo, which counts rows from 1 and is moved by
 * First, Last, Next and Prior.
 */
using System.Data;

namespace PrimitiveLibrary.Function
{
    public class DataTableUtils : DataTable
    {
        /// <summary>
        /// Stays 0 until First or Last is called; on an empty table it remains 0, so Eof is true.
        /// </summary>
        public int RecNo { get; set; }

        public int RecordCount
        {
            get
            {
                return this.Rows.Count;
            }
        }

        public void Next()
        {
            if (this.RecNo == this.RecordCount)
            {
                return;
            }
            this.RecNo++;
        }

        public void First()
        {
            this.RecNo = 1;
        }

        public void Last()
        {
            this.RecNo = this.RecordCount;
        }

        public void Prior()
        {
            if (this.RecNo == 1)
            {
                return;
            }
            this.RecNo--;
        }

        /// <summary>
        /// True while on the last row, not past it: for 3 rows, RecNo 3 gives true.
        /// </summary>
        public bool Eof()
        {
            return this.RecNo == this.RecordCount;
        }

        public bool Bof()
        {
            return this.RecNo == 1;
        }
    }
}
