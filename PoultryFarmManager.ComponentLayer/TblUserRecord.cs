using System;

namespace PoultryFarmManager.ComponentLayer
{
    /// <summary>
	/// Represents a record class for <see cref="TblUsers"/>.
	/// </summary>
    [Serializable]
    [CLSCompliant(true)]
    public class TblUserRecord : TblUserRecordBase
    {
	    #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TblUserRecord"/> class.
	    /// </summary>
        public TblUserRecord()
        {
            // Empty.
        }

	    #endregion // Constructor
    }
}
