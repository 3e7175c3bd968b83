using System;


using System.Xml.Serialization;

namespace PoultryFarmManager.Entities
{
	///<summary>
	/// An enumeration of TblUserRecord columns. 
	///</summary>
	[Serializable]
	public enum TblUserRecordColumn
	{
		/// <summary>
		/// Table enums start numbering at 1, while the view enums below start at 0, so an enum
		/// value is not a shared ordinal across the two kinds.
		/// </summary>
		[EnumTextValue("Id"), ColumnEnum("Id", typeof(long), System.Data.DbType.Int64, true, true, false)]
		Id = 1, 
		
		[EnumTextValue("UserId"), ColumnEnum("UserId", typeof(long), System.Data.DbType.Int64, false, false, false)]
		UserId,
		
		[EnumTextValue("Date"), ColumnEnum("Date", typeof(System.DateTime), System.Data.DbType.DateTime, false, false, false)]
		Date,
		
		[EnumTextValue("TotalWeight"), ColumnEnum("TotalWeight", typeof(decimal), System.Data.DbType.Decimal, false, false, false)]
		TotalWeight,
		
		[EnumTextValue("Pieces"), ColumnEnum("Pieces", typeof(long), System.Data.DbType.Int64, false, false, false)]
		Pieces,
		
		[EnumTextValue("Price"), ColumnEnum("Price", typeof(decimal), System.Data.DbType.Decimal, false, false, false)]
		Price,
		
		[EnumTextValue("TotalPrice"), ColumnEnum("TotalPrice", typeof(decimal), System.Data.DbType.Decimal, false, false, false)]
		TotalPrice,
		
		[EnumTextValue("PreviousBalance"), ColumnEnum("PreviousBalance", typeof(decimal), System.Data.DbType.Decimal, false, false, false)]
		PreviousBalance,
		
		[EnumTextValue("Paid"), ColumnEnum("Paid", typeof(decimal), System.Data.DbType.Decimal, false, false, false)]
		Paid,
		
		[EnumTextValue("TotalBalance"), ColumnEnum("TotalBalance", typeof(decimal), System.Data.DbType.Decimal, false, false, false)]
		TotalBalance,
		
		/// <summary>
		/// Description is the only column in this table whose third ColumnEnum flag is true, and
		/// it alone carries a length, 4000.
		/// </summary>
		[EnumTextValue("Description"), ColumnEnum("Description", typeof(string), System.Data.DbType.String, false, false, true, 4000)]
		Description,
		
	}//End enum

	
	/// <summary>
	/// Handler delegate for  TblUserRecordColumn 
	/// </summary>
	public delegate void TblUserRecordEventHandler(object sender, TblUserRecordEventArgs e); 
	
	///<summary>
	/// An enumeration of TblUserType columns. 
	///</summary>
	[Serializable]
	public enum TblUserTypeColumn
	{
		/// <summary>
		/// Unlike the Id of the other tables, the second flag here is false although the first
		/// is true.
		/// </summary>
		[EnumTextValue("Id"), ColumnEnum("Id", typeof(int), System.Data.DbType.Int32, true, false, false)]
		Id = 1, 
		
		/// <summary>
		/// Name is capped at 15 characters; longer values do not fit the declared length.
		/// </summary>
		[EnumTextValue("Name"), ColumnEnum("Name", typeof(string), System.Data.DbType.String, false, false, false, 15)]
		Name,
		
	}//End enum

	
	/// <summary>
	/// Handler delegate for  TblUserTypeColumn 
	/// </summary>
	public delegate void TblUserTypeEventHandler(object sender, TblUserTypeEventArgs e); 
	
	///<summary>
	/// An enumeration of TblUsers columns. 
	///</summary>
	[Serializable]
	public enum TblUsersColumn
	{
		[EnumTextValue("Id"), ColumnEnum("Id", typeof(long), System.Data.DbType.Int64, true, true, false)]
		Id = 1, 
		
		/// <summary>
		/// FirstName and LastName allow 30 characters and have the third flag false, while
		/// MiddleName, both phone numbers and Address have it true.
		/// </summary>
		[EnumTextValue("FirstName"), ColumnEnum("FirstName", typeof(string), System.Data.DbType.String, false, false, false, 30)]
		FirstName,
		
		[EnumTextValue("MiddleName"), ColumnEnum("MiddleName", typeof(string), System.Data.DbType.String, false, false, true, 15)]
		MiddleName,
		
		[EnumTextValue("LastName"), ColumnEnum("LastName", typeof(string), System.Data.DbType.String, false, false, false, 30)]
		LastName,
		
		[EnumTextValue("LandlineNumber"), ColumnEnum("LandlineNumber", typeof(string), System.Data.DbType.String, false, false, true, 15)]
		LandlineNumber,
		
		[EnumTextValue("MobileNumber"), ColumnEnum("MobileNumber", typeof(string), System.Data.DbType.String, false, false, true, 15)]
		MobileNumber,
		
		[EnumTextValue("Address"), ColumnEnum("Address", typeof(string), System.Data.DbType.String, false, false, true, 200)]
		Address,
		
		/// <summary>
		/// UserType is an int, matching the Int32 Id of TblUserTypeColumn rather than the Int64
		/// keys used elsewhere.
		/// </summary>
		[EnumTextValue("UserType"), ColumnEnum("UserType", typeof(int), System.Data.DbType.Int32, false, false, false)]
		UserType,
		
	}//End enum

	
	/// <summary>
	/// Handler delegate for  TblUsersColumn 
	/// </summary>
	public delegate void TblUsersEventHandler(object sender, TblUsersEventArgs e); 
	
	///<summary>
	/// An enumeration of ExpenseRecord columns. 
	///</summary>
	[Serializable]
	public enum ExpenseRecordColumn
	{
		[EnumTextValue("Id"), ColumnEnum("Id", typeof(long), System.Data.DbType.Int64, true, true, false)]
		Id = 1, 
		
		[EnumTextValue("ExpenseCatId"), ColumnEnum("ExpenseCatId", typeof(long), System.Data.DbType.Int64, false, false, false)]
		ExpenseCatId,
		
		[EnumTextValue("Date"), ColumnEnum("Date", typeof(System.DateTime), System.Data.DbType.DateTime, false, false, false)]
		Date,
		
		[EnumTextValue("Description"), ColumnEnum("Description", typeof(string), System.Data.DbType.String, false, false, true, 2000)]
		Description,
		
		[EnumTextValue("Cost"), ColumnEnum("Cost", typeof(decimal), System.Data.DbType.Decimal, false, false, false)]
		Cost,
		
	}//End enum

	
	/// <summary>
	/// Handler delegate for  ExpenseRecordColumn 
	/// </summary>
	public delegate void ExpenseRecordEventHandler(object sender, ExpenseRecordEventArgs e); 
	
	///<summary>
	/// An enumeration of ExpenseCategory columns. 
	///</summary>
	[Serializable]
	public enum ExpenseCategoryColumn
	{
		[EnumTextValue("Id"), ColumnEnum("Id", typeof(long), System.Data.DbType.Int64, true, true, false)]
		Id = 1, 
		
		[EnumTextValue("Name"), ColumnEnum("Name", typeof(string), System.Data.DbType.String, false, false, false, 150)]
		Name,
		
	}//End enum

	
	/// <summary>
	/// Handler delegate for  ExpenseCategoryColumn 
	/// </summary>
	public delegate void ExpenseCategoryEventHandler(object sender, ExpenseCategoryEventArgs e); 
	
	///<summary>
	/// An enumeration of VW_Expenses columns. 
	///</summary>
	[Serializable]
	public enum VWExpensesColumn
	{
		/// <summary>
		/// View columns carry only EnumTextValue, with no ColumnEnum type, size or flag metadata.
		/// </summary>
		[EnumTextValue("Id")]
		Id = 0, 
		
		[EnumTextValue("ExpenseCatId")]
		ExpenseCatId,
		
		[EnumTextValue("ExpenseName")]
		ExpenseName,
		
		[EnumTextValue("Date")]
		Date,
		
		[EnumTextValue("Description")]
		Description,
		
		[EnumTextValue("Cost")]
		Cost,
		
	}//End enum

	
	///<summary>
	/// An enumeration of VW_UserRecords columns. 
	///</summary>
	[Serializable]
	public enum VWUserRecordsColumn
	{
		/// <summary>
		/// This view repeats every TblUserRecord column and adds the user's names and type, so its
		/// member order differs from TblUserRecordColumn and the values cannot be cast between
		/// them.
		/// </summary>
		[EnumTextValue("Id")]
		Id = 0, 
		
		[EnumTextValue("UserId")]
		UserId,
		
		[EnumTextValue("FirstName")]
		FirstName,
		
		[EnumTextValue("MiddleName")]
		MiddleName,
		
		[EnumTextValue("LastName")]
		LastName,
		
		[EnumTextValue("UserTypeId")]
		UserTypeId,
		
		[EnumTextValue("UserTypeName")]
		UserTypeName,
		
		[EnumTextValue("Date")]
		Date,
		
		[EnumTextValue("TotalWeight")]
		TotalWeight,
		
		[EnumTextValue("Pieces")]
		Pieces,
		
		[EnumTextValue("Price")]
		Price,
		
		[EnumTextValue("TotalPrice")]
		TotalPrice,
		
		[EnumTextValue("PreviousBalance")]
		PreviousBalance,
		
		[EnumTextValue("Paid")]
		Paid,
		
		[EnumTextValue("TotalBalance")]
		TotalBalance,
		
		[EnumTextValue("Description")]
		Description,
		
	}//End enum

	
	///<summary>
	/// An enumeration of VW_Users columns. 
	///</summary>
	[Serializable]
	public enum VwUsersColumn
	{
		[EnumTextValue("Id")]
		Id = 0, 
		
		[EnumTextValue("FirstName")]
		FirstName,
		
		[EnumTextValue("MiddleName")]
		MiddleName,
		
		[EnumTextValue("LastName")]
		LastName,
		
		[EnumTextValue("LandlineNumber")]
		LandlineNumber,
		
		[EnumTextValue("MobileNumber")]
		MobileNumber,
		
		[EnumTextValue("Address")]
		Address,
		
		/// <summary>
		/// UserType and Name sit side by side here, so UserType is the number and Name is a
		/// separate column.
		/// </summary>
		[EnumTextValue("UserType")]
		UserType,

		[EnumTextValue("Name")]
		Name
		
	}//End enum
}
