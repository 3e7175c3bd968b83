using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Data.SqlTypes;

using PoultryFarmManager.Entities;
	
namespace PoultryFarmManager.Entities
{
	public abstract partial class TblUserTypeBase
	{
		/// <summary>
	    /// This type stores the actual data for an individual <see cref="TblUserType"/>.
	    /// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]	
		internal class TblUserTypeEntityData : ICloneable
		{
			#region Variable Declarations
			/// <summary> 
			/// Member variable for Id
			/// Id.
			/// </summary>
			public System.Int32 Id;
			
			/// <summary> 
			/// Member variable for Id - for tracking changes
			/// </summary>
			public System.Int32 OriginalId;
			
			/// <summary> 
			/// Member variable for Name, not nullable
			/// Default Value = String.Empty.
			/// </summary>
			/// <remarks>
			/// Max length is <c>15</c>.
			/// </remarks>
			public System.String Name = string.Empty;

			/// <summary>
			/// Created lazily on first read, so the getter never returns null even after being set
			/// to null.
			/// </summary>
			private TList<TblUsers> tblUsersUserType;
			
			#endregion
			
			#region ICloneable Members

			/// <summary>
			/// Creates a copy of the column values.
			/// </summary>
			/// <returns>A new <see cref="TblUserTypeEntityData"/> holding the same values.</returns>
			public object Clone()
			{
				// Column values are copied and the related collection is shared, so CancelEdit
				// keeps a loaded list.
				TblUserTypeEntityData _tmp = new TblUserTypeEntityData();
				_tmp.Id = this.Id;
				_tmp.OriginalId = this.OriginalId;
				_tmp.Name = this.Name;
				_tmp.tblUsersUserType = this.tblUsersUserType;
				return _tmp;
			}
			
			#endregion ICloneable Members
			
			#region Public Properties
			
			/// <summary>
			/// Holds the related collection of TblUsers objects.
			/// </summary>
			public TList<TblUsers> TblUsersCollection
			{
				get
				{
					if (tblUsersUserType == null)
					{
						tblUsersUserType = new TList<TblUsers>();
					}
					return tblUsersUserType;
				}
				set { tblUsersUserType = value; }
			}

			#endregion Public Properties
		}
	}
}
