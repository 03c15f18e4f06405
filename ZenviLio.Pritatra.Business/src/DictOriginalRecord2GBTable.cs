/*
 * Maps one row of the DictOriginalRecord2GBTable SQLite table to string properties and writes it
 * back through the IDataBase handle passed in. An instance is created either fresh, with a new
 * GUID as RecordID, or from a DataRow read elsewhere. Save then inserts it, Update rewrites four
 * of its columns, and Delete removes it, all keyed on RecordID. Each write method builds a
 * parameterized SQL statement and reports success when ExecuteSql returns a positive count.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;

using ZenviLio.Pritatra.Data;

namespace ZenviLio.Pritatra.Business {
	/// <summary>
	/// 档案原始记录与国标表对应业务模型
	/// </summary>
	public class DictOriginalRecord2GBTable {
		/// <summary>
		/// Database handle used by Delete, Update and Save. It is set only in the constructors and
		/// is never checked, so a null handle throws at the first write.
		/// </summary>
		private IDataBase m_IDBLibrfile;

		/// <summary>
		/// Fresh record: RecordID gets a new GUID in its default 36-character hyphenated text form,
		/// and every other property stays null until the caller sets it before Save.
		/// </summary>
		public DictOriginalRecord2GBTable ( IDataBase IDBLibrfile ) {
			m_IDBLibrfile = IDBLibrfile;
			RecordID = Guid.NewGuid ().ToString ();
		}

		/// <summary>
		/// Loads each column from the row by name. A missing column makes the indexer throw, and a
		/// DBNull value becomes an empty string through ToString, so a loaded record holds no null
		/// properties.
		/// </summary>
		public DictOriginalRecord2GBTable ( IDataBase IDBLibrfile, DataRow row ) {
			m_IDBLibrfile = IDBLibrfile;
			RecordID = row["RecordID"].ToString ();
			LibraryID = row["LibraryID"].ToString ();
			TempletTableID = row["TempletTableID"].ToString ();
			GBName = row["GBName"].ToString ();
			GBTableNO = row["GBTableNO"].ToString ();
			ItemType = row["ItemType"].ToString ();
			ItemSortNO = row["ItemSortNO"].ToString ();
			ItemName = row["ItemName"].ToString ();
			ItemUnit = row["ItemUnit"].ToString ();
			ItemNumber = row["ItemNumber"].ToString ();
			ItemCheckWay = row["ItemCheckWay"].ToString ();
			MinCount = row["MinCount"].ToString ();
			TrueCount = row["TrueCount"].ToString ();
		}

		/// <summary>
		/// Removes the row whose RecordID matches this instance. It returns false when nothing
		/// matched, for example when the record was never saved.
		/// </summary>
		public bool Delete () {
			List<SQLiteParameter> parameters = new List<SQLiteParameter> ();
			StringBuilder strSql = new StringBuilder ();
			strSql.Append ( "delete from DictOriginalRecord2GBTable where RecordID=@RecordID" );
			parameters.Add ( new SQLiteParameter ( "@RecordID", RecordID ) );
			int result = m_IDBLibrfile.ExecuteSql ( strSql.ToString (), parameters.ToArray () );
			return result > 0;
		}

		/// <summary>
		/// Writes only ItemType, ItemName, MinCount and TrueCount for the row with this RecordID.
		/// Changes to the other properties, such as GBName or ItemSortNO, are not persisted by this
		/// method. If no row has this RecordID it returns false and inserts nothing.
		/// </summary>
		public bool Update () {
			List<SQLiteParameter> parameters = new List<SQLiteParameter> ();
			StringBuilder strSql = new StringBuilder ();
			strSql.Append ( "update DictOriginalRecord2GBTable set ItemType=@ItemType,ItemName=@ItemName,MinCount=@MinCount,TrueCount=@TrueCount where RecordID=@RecordID" );
			parameters.Add ( new SQLiteParameter ( "@ItemType", ItemType ) );
			parameters.Add ( new SQLiteParameter ( "@ItemName", ItemName ) );
			parameters.Add ( new SQLiteParameter ( "@MinCount", MinCount ) );
			parameters.Add ( new SQLiteParameter ( "@TrueCount", TrueCount ) );
			parameters.Add ( new SQLiteParameter ( "@RecordID", RecordID ) );
			int result = m_IDBLibrfile.ExecuteSql ( strSql.ToString (), parameters.ToArray () );
			return result > 0;
		}

		/// <summary>
		/// Inserts all thirteen properties as one new row.
		/// </summary>
		public bool Save () {
			List<SQLiteParameter> parameters = new List<SQLiteParameter> ();
			StringBuilder strSql = new StringBuilder ();
			StringBuilder strCols = new StringBuilder ();
			StringBuilder strValues = new StringBuilder ();
			// The {0} and {1} slots receive the column list and the matching placeholder list,
			// e.g. "(RecordID,...,ItemCheckWay) values(@RecordID,...,@ItemCheckWay)". Both lists
			// must keep the same order and count, and only their last entries omit the trailing
			// comma.
			strSql.Append ( "insert into DictOriginalRecord2GBTable({0}) values({1})" );
			strCols.Append ( "RecordID," ); strValues.Append ( "@RecordID," );
			strCols.Append ( "LibraryID," ); strValues.Append ( "@LibraryID," );
			strCols.Append ( "TempletTableID," ); strValues.Append ( "@TempletTableID," );
			strCols.Append ( "GBName," ); strValues.Append ( "@GBName," );
			strCols.Append ( "GBTableNO," ); strValues.Append ( "@GBTableNO," );
			strCols.Append ( "ItemType," ); strValues.Append ( "@ItemType," );
			strCols.Append ( "ItemSortNO," ); strValues.Append ( "@ItemSortNO," );
			strCols.Append ( "ItemName," ); strValues.Append ( "@ItemName," );
			strCols.Append ( "ItemUnit," ); strValues.Append ( "@ItemUnit," );
			strCols.Append ( "ItemNumber," ); strValues.Append ( "@ItemNumber," );
			strCols.Append ( "MinCount," ); strValues.Append ( "@MinCount," );
			strCols.Append ( "TrueCount," ); strValues.Append ( "@TrueCount," );
			strCols.Append ( "ItemCheckWay" ); strValues.Append ( "@ItemCheckWay" );
			// Parameters bind by name, not by position, so their order need not follow the column
			// list. Each placeholder above still needs exactly one parameter with the same name.
			parameters.Add ( new SQLiteParameter ( "@RecordID", RecordID ) );
			parameters.Add ( new SQLiteParameter ( "@LibraryID", LibraryID ) );
			parameters.Add ( new SQLiteParameter ( "@TempletTableID", TempletTableID ) );
			parameters.Add ( new SQLiteParameter ( "@GBName", GBName ) );
			parameters.Add ( new SQLiteParameter ( "@GBTableNO", GBTableNO ) );
			parameters.Add ( new SQLiteParameter ( "@ItemType", ItemType ) );
			parameters.Add ( new SQLiteParameter ( "@ItemSortNO", ItemSortNO ) );
			parameters.Add ( new SQLiteParameter ( "@ItemName", ItemName ) );
			parameters.Add ( new SQLiteParameter ( "@ItemUnit", ItemUnit ) );
			parameters.Add ( new SQLiteParameter ( "@ItemNumber", ItemNumber ) );
			parameters.Add ( new SQLiteParameter ( "@MinCount", MinCount ) );
			parameters.Add ( new SQLiteParameter ( "@TrueCount", TrueCount ) );
			parameters.Add ( new SQLiteParameter ( "@ItemCheckWay", ItemCheckWay ) );

			// Only column and placeholder names enter the SQL text, while every value travels as a
			// parameter.
			string strExeSql = string.Format ( strSql.ToString (), strCols.ToString (), strValues.ToString () );
			int result = m_IDBLibrfile.ExecuteSql ( strExeSql, parameters.ToArray () );
			return result > 0;
		}

		/// <summary>
		/// Every column is held as a string, MinCount and TrueCount included, and is passed to
		/// SQLite as a string parameter.
		/// </summary>
		public string RecordID { get; set; }
		public string MinCount { get; set; }
		public string TrueCount { get; set; }
		public string LibraryID { get; set; }
		public string TempletTableID { get; set; }
		public string GBName { get; set; }
		public string GBTableNO { get; set; }
		public string ItemType { get; set; }
		public string ItemSortNO { get; set; }
		public string ItemName { get; set; }
		public string ItemUnit { get; set; }
		public string ItemNumber { get; set; }
		public string ItemCheckWay { get; set; }
	}
}
