/*
 * Represents one row of the OriginalRecord SQLite table as string properties and writes through
 * the IDataBase handle given at construction. A record is built empty or from a DataRow. Save
 * inserts all ten columns, and Delete removes rows by a UserTableInfoID passed as an argument
 * rather than by this instance's key. Both writes report success when ExecuteSql returns a
 * positive count.
 */
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;

using ZenviLio.Pritatra.Data;

namespace ZenviLio.Pritatra.Business {
	/// <summary>
	/// 原始记录业务模型
	/// </summary>
	public class OriginalRecord {
		/// <summary>
		/// Database handle used by Delete and Save, set only in the constructors.
		/// </summary>
		private IDataBase m_IDBDatafile;

		/// <summary>
		/// No key is generated here, unlike DictOriginalRecord2GBTable. OriginalRecordID and every
		/// other property stay null, so the caller must set the key before Save.
		/// </summary>
		public OriginalRecord ( IDataBase IDBDatafile ) {
			m_IDBDatafile = IDBDatafile;
		}

		/// <summary>
		/// Copies each column by name. A missing column throws, and a DBNull value becomes an empty
		/// string through ToString.
		/// </summary>
		public OriginalRecord ( IDataBase IDBDatafile, DataRow row ) {
			m_IDBDatafile = IDBDatafile;
			OriginalRecordID = row["OriginalRecordID"].ToString ();
			UserTableInfoID = row["UserTableInfoID"].ToString ();
			SortID = row["SortID"].ToString ();
			CheckAcceptNO = row["CheckAcceptNO"].ToString ();
			CheckTestItem = row["CheckTestItem"].ToString ();
			CheckTestPart = row["CheckTestPart"].ToString ();
			CheckAcceptFix = row["CheckAcceptFix"].ToString ();
			BuildFix = row["BuildFix"].ToString ();
			CheckTestRecord = row["CheckTestRecord"].ToString ();
			Notice = row["Notice"].ToString ();
		}

		/// <summary>
		/// The parameter shadows the property of the same name, so the statement uses the argument
		/// and not this instance's UserTableInfoID. Every row sharing that value is removed, and
		/// the result is true if at least one row went.
		/// </summary>
		public bool Delete ( string UserTableInfoID ) {
			string SqlDelete = "delete from OriginalRecord where UserTableInfoID=@UserTableInfoID";
			int result = m_IDBDatafile.ExecuteSql ( SqlDelete, new SQLiteParameter[] { new SQLiteParameter ( "@UserTableInfoID", UserTableInfoID ) } );
			return result > 0;
		}

		/// <summary>
		/// Inserts the ten properties as one new row. This class has no update method, so a saved
		/// row changes only by deleting it and saving again.
		/// </summary>
		public bool Save () {
			List<SQLiteParameter> parameters = new List<SQLiteParameter> ();
			StringBuilder strSql = new StringBuilder ();
			StringBuilder strCols = new StringBuilder ();
			StringBuilder strValues = new StringBuilder ();
			// {0} takes the column list and {1} the placeholder list. Both must keep the same
			// order and count, with no trailing comma after the last entry.
			strSql.Append ( "insert into OriginalRecord({0}) values({1})" );
			strCols.Append ( "OriginalRecordID," ); strValues.Append ( "@OriginalRecordID," );
			strCols.Append ( "UserTableInfoID," ); strValues.Append ( "@UserTableInfoID," );
			strCols.Append ( "SortID," ); strValues.Append ( "@SortID," );
			strCols.Append ( "CheckAcceptNO," ); strValues.Append ( "@CheckAcceptNO," );
			strCols.Append ( "CheckTestItem," ); strValues.Append ( "@CheckTestItem," );
			strCols.Append ( "CheckTestPart," ); strValues.Append ( "@CheckTestPart," );
			strCols.Append ( "CheckAcceptFix," ); strValues.Append ( "@CheckAcceptFix," );
			strCols.Append ( "BuildFix," ); strValues.Append ( "@BuildFix," );
			strCols.Append ( "CheckTestRecord," ); strValues.Append ( "@CheckTestRecord," );
			strCols.Append ( "Notice" ); strValues.Append ( "@Notice" );
			// Parameters bind by name, so each placeholder above needs one parameter spelled the
			// same way.
			parameters.Add ( new SQLiteParameter ( "@OriginalRecordID", OriginalRecordID ) );
			parameters.Add ( new SQLiteParameter ( "@UserTableInfoID", UserTableInfoID ) );
			parameters.Add ( new SQLiteParameter ( "@SortID", SortID ) );
			parameters.Add ( new SQLiteParameter ( "@CheckAcceptNO", CheckAcceptNO ) );
			parameters.Add ( new SQLiteParameter ( "@CheckTestItem", CheckTestItem ) );
			parameters.Add ( new SQLiteParameter ( "@CheckTestPart", CheckTestPart ) );
			parameters.Add ( new SQLiteParameter ( "@CheckAcceptFix", CheckAcceptFix ) );
			parameters.Add ( new SQLiteParameter ( "@BuildFix", BuildFix ) );
			parameters.Add ( new SQLiteParameter ( "@CheckTestRecord", CheckTestRecord ) );
			parameters.Add ( new SQLiteParameter ( "@Notice", Notice ) );

			string strExeSql = string.Format ( strSql.ToString (), strCols.ToString (), strValues.ToString () );
			int result = m_IDBDatafile.ExecuteSql ( strExeSql, parameters.ToArray () );
			return result > 0;
		}

		public string OriginalRecordID { get; set; }
		public string UserTableInfoID { get; set; }
		/// <summary>
		/// SortID is held as a string like every other column here.
		/// </summary>
		public string SortID { get; set; }
		public string CheckAcceptNO { get; set; }
		public string CheckTestItem { get; set; }
		public string CheckTestPart { get; set; }
		public string CheckAcceptFix { get; set; }
		public string BuildFix { get; set; }
		public string CheckTestRecord { get; set; }
		public string Notice { get; set; }

	}
}
