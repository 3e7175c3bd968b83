#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using PoultryFarmManager.Entities;
#endregion

namespace PoultryFarmManager.Data.SqlClient
{
	/// <summary>
	/// Builds the commands the providers run: a call of the named stored procedure, or a text
	/// command holding the procedure's text from the embedded Procedures.xml.
	/// </summary>
	public static class StoredProcedureProvider
	{
		/// <summary>
		/// The procedures of Procedures.xml by "owner.name", e.g. "dbo.TblUsers_Delete".
		/// </summary>
		private static readonly Dictionary<string, Procedure> procedures = LoadProcedures();

		private static Dictionary<string, Procedure> LoadProcedures()
		{
			Dictionary<string, Procedure> result = new Dictionary<string, Procedure>();
			XmlSerializer serializer = new XmlSerializer(typeof(Procedure), new XmlRootAttribute("procedure"));
			XmlDocument document = new XmlDocument();
			using (Stream stream = typeof(StoredProcedureProvider).Assembly.GetManifestResourceStream("PoultryFarmManager.Data.SqlClient.Procedures.xml"))
				document.Load(stream);
			foreach (XmlNode node in document.DocumentElement.SelectNodes("procedure"))
			{
				Procedure procedure = (Procedure)serializer.Deserialize(new XmlNodeReader(node));
				result.Add(procedure.Owner + "." + procedure.Name, procedure);
			}
			return result;
		}

		/// <summary>
		/// A command without parameters for the procedure "owner.name": with useStoredProcedure a
		/// stored-procedure command, otherwise a text command holding the procedure's text.
		/// </summary>
		public static DbCommand GetCommandWrapper(Database database, string name, bool useStoredProcedure)
		{
			if (useStoredProcedure)
				return database.GetStoredProcCommand(name);
			return database.GetSqlStringCommand(procedures[name].Body);
		}

		/// <summary>
		/// A text command returning one page of the rows of the table or view that the name starts
		/// with ("dbo.TblUsers_Find_Dynamic" reads dbo.TblUsers): the columns of the column enum, the
		/// filter's WHERE text, the order, start rows skipped and at most pageLength returned; then the
		/// count of all rows meeting the filter. The filter's values are added by the caller, under
		/// the names its text uses.
		/// </summary>
		public static DbCommand GetCommandWrapper(Database database, string name, Type columnEnumType, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength)
		{
			string table = name.Substring(0, name.LastIndexOf("_Find_Dynamic"));
			StringBuilder columns = new StringBuilder();
			foreach (Enum column in Enum.GetValues(columnEnumType))
				columns.Append(columns.Length == 0 ? "" : ", ").Append(EntityHelper.GetEnumTextValue(column));
			string where = parameters == null || string.IsNullOrEmpty(parameters.FilterExpression) ? "" : " WHERE " + parameters.FilterExpression;
			string order = string.IsNullOrEmpty(orderBy) ? "" : " ORDER BY " + orderBy;

			DbCommand command = database.GetSqlStringCommand("SELECT " + columns + " FROM " + table + where + order + " OFFSET @PageStart LIMIT @PageLength;"
				+ " SELECT count(*)::int FROM " + table + where);
			database.AddInParameter(command, "@PageStart", DbType.Int32, start);
			database.AddInParameter(command, "@PageLength", DbType.Int32, pageLength);
			return command;
		}
	}
}
