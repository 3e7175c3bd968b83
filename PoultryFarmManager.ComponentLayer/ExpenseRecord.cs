using System;

namespace PoultryFarmManager.ComponentLayer
{
    /// <summary>
    /// This is an object with the sole responsibility to represent a Expense record.
    /// This is implemented as an user defined type extending the
    /// <see cref="ExpenseRecordBase"/> type.
    /// </summary>
    [Serializable]
    [CLSCompliant(true)]
    public class ExpenseRecord : ExpenseRecordBase
    {
        /// <summary>
        /// Construct a new instance of <see cref="ExpenseRecord"/> type.
        /// </summary>
        public ExpenseRecord()
        {
        }
    }
}
