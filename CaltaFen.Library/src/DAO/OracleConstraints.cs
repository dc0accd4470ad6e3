/*
 * Creates, drops and looks up Oracle primary keys, unique indexes and plain indexes by building
 * DDL and data-dictionary queries as text and running them through the current context's IDao.
 * Every add overload fills a dictionary of ConstraintItem rows and hands it to
 * AddConstraintCommon, which checks that all rows share one type, joins their columns and passes
 * them to BuildCreateConstraintSql. Lookups read all_ind_columns or all_constraints joined to
 * all_cons_columns and are lazy iterators, so their query runs only when the caller enumerates.
 * When no owner is given, every path falls back to Commonage.GetCurrentDbOwner, and names and
 * owners are upper-cased before binding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CaltaFen.Nep;
using System.Data;
using CaltaFen.Nep.DA;

namespace CaltaFen.Library.DAO
{
	public class OracleConstraints : IConstraints
	{
		/// <summary>
		/// Joins constraint headers to their columns. GetPrimaryKeyItem adds the WHERE clause, the
		/// join on owner and constraint_name, and the constraint_type 'P' filter; DISTINCT drops
		/// repeated rows from that join.
		/// </summary>
		private const string GetPrimaryKeyItemSql = @"select distinct cc.owner owner,cc.table_name table_name,cc.constraint_name constraint_name,cc.column_name column_name,cc.position position
                                                      from all_constraints c,all_cons_columns cc";
		/// <summary>
		/// GetPrimaryKeyName completes this with table_name, owner, constraint_type 'P' and
		/// rownum=1, so at most one name comes back.
		/// </summary>
		private const string GetPrimaryKeyNameSql = @"select constraint_name from all_constraints";
		/// <summary>
		/// Index columns, read by GetConstraintItem. The reader takes the five columns by position,
		/// so their order here must match the GetString and GetValue calls there.
		/// </summary>
		private const string GetConstraintItemSql = @"select table_owner,table_name,index_name,column_name,column_position
                                                      from all_ind_columns";
		private const string GetConstraintListSql = @"select table_owner,index_name,index_type,table_name,uniqueness,status
                                                      from all_indexes";

		#region ------- specification operating  ------

		/// <summary>
		/// Builds a primary key from the fields flagged IsKey, numbered 0, 1, 2 in the dictionary's
		/// enumeration order. Returns false unless tableDescribe is an OracleTableDescribe and
		/// fieldItems has at least one entry. If no field is a key, the dictionary stays empty and
		/// AddConstraintCommon returns false. Two key fields with the same ColumnDbName make
		/// Dictionary.Add throw.
		/// </summary>
		public bool AddConstraint( string constraintName, TableDescribe tableDescribe, Dictionary<string, FieldItem> fieldItems )
		{
			OracleTableDescribe td = tableDescribe as OracleTableDescribe;
			if ( null == td )
			{
				return false;
			}

			if ( null == fieldItems ||
				fieldItems.Count < 1 )
			{
				return false;
			}

			Dictionary<string, ConstraintItem> itemDic = new Dictionary<string, ConstraintItem>();

			int ordinalPosition = 0;
			ConstraintItem item;
			foreach ( var tempField in fieldItems )
			{
				if ( tempField.Value.IsKey )
				{
					item = new ConstraintItem()
					{
						ColumnName = tempField.Value.ColumnDbName,
						ConstraintName = constraintName,
						ConstraintType = ConstraintType.PrimaryKey,
						OrdinalPosition = ordinalPosition.ToString()
					};

					itemDic.Add( tempField.Value.ColumnDbName, item );
					ordinalPosition++;

				}
			}
			return AddConstraint( tableDescribe, itemDic );
		}

		/// <summary>
		/// Passes a null tablespace, so a primary key built this way gets no tablespace clause.
		/// </summary>
		public bool AddConstraint( string constraintName, ConstraintType constraintType, TableDescribe tableDescribe, string fields )
		{
			return AddConstraint( constraintName, constraintType, tableDescribe, null , fields );
		}

		public bool AddConstraint( TableDescribe tableDescribe, Dictionary<string, ConstraintItem> constrainItem )
		{
			return AddConstraint( tableDescribe, null, constrainItem );
		}

		/// <summary>
		/// Splits the comma-separated column list into one item per column, with the list index as
		/// its position. For example, "ID,CODE" becomes ID at "0" and CODE at "1", keyed as
		/// constraintName+column. A column named twice makes Dictionary.Add throw. An empty name or
		/// list, or an UnKnow type, returns false before any SQL is built.
		/// </summary>
		public bool AddConstraint( string constraintName, ConstraintType constraintType, TableDescribe tableDescribe, string desTableSpace, string fields )
		{
			if ( string.IsNullOrEmpty( constraintName ) )
			{
				return false;
			}
			if ( string.IsNullOrEmpty( fields ) )
			{
				return false;
			}
			if ( ConstraintType.UnKnow == constraintType )
			{
				return false;
			}

			Dictionary<string, ConstraintItem> item = new Dictionary<string, ConstraintItem>();
			string[] fieldArray = fields.Split( new char[] { ',' } );
			for ( int i = 0; i < fieldArray.Length; i++ )
			{
				ConstraintItem temp = new ConstraintItem()
				{
					ColumnName = fieldArray[ i ],
					TableName = tableDescribe.Name,
					Owner = tableDescribe.Owner,
					ConstraintName = constraintName,
					ConstraintType = constraintType,
					OrdinalPosition = i.ToString()
				};
				item.Add( constraintName + fieldArray[ i ], temp );
			}

			return AddConstraintCommon( tableDescribe, desTableSpace, item );
		}

		public bool AddConstraint( TableDescribe tableDescribe, string desTableSpace, Dictionary<string, ConstraintItem> constrainItem )
		{
			return AddConstraintCommon( tableDescribe, desTableSpace, constrainItem );
		}

		/// <summary>
		/// Issues DROP INDEX owner.constraintName. Unique indexes take this path too.
		/// </summary>
		public bool DropIndexConstraint( string constraintName, string owner )
		{
			return DropIndexConstraintCommon( constraintName, owner );
		}

		/// <summary>
		/// Drops the constraint together with its index; see DropKeyConstraintCommon.
		/// </summary>
		public bool DropKeyConstraint( string constraintName, TableDescribe tableDescribe )
		{
			return DropKeyConstraintCommon( constraintName, tableDescribe );
		}

		/// <summary>
		/// Primary keys are dropped with ALTER TABLE ... DROP CONSTRAINT.
		/// Unique and plain indexes are dropped with DROP INDEX. Unknown types return false.
		/// </summary>
		public bool DropConstraint( string constraintName, ConstraintType constraintType, TableDescribe tableDescribe )
		{
			switch ( constraintType )
			{
				case ConstraintType.PrimaryKey:
					{
						return DropKeyConstraintCommon( constraintName, tableDescribe );
					}
				case ConstraintType.Unique:
					{
						return DropIndexConstraintCommon( constraintName, tableDescribe.Owner );
					}
				case ConstraintType.Index:
					{
						return DropIndexConstraintCommon( constraintName, tableDescribe.Owner );
					}
				default:
					{
						return false;
					}
			}
		}
		#endregion

		#region ------ search operating  ------
		/// <summary>
		/// Here, and in every overload below, the result is a lazy sequence. Parameter checks and
		/// the query run only on the first MoveNext, so an empty table name throws at enumeration,
		/// not at this call.
		/// </summary>
		public IEnumerable<KeyValuePair<string, ConstraintItem>> GetConstraint( string constraintName, ConstraintType constraintType, TableDescribe tableDescribe )
		{
			return GetConstraintItem( constraintName, constraintType, tableDescribe.Name, tableDescribe.Owner );
		}

		public IEnumerable<KeyValuePair<string, ConstraintItem>> GetConstraint( string constraintName, TableDescribe tableDescribe )
		{
			// Passing UnKnow means each returned item carries ConstraintType.UnKnow.
			// all_ind_columns says nothing about the kind of index.
			return GetConstraintItem( constraintName, ConstraintType.UnKnow, tableDescribe.Name, tableDescribe.Owner );
		}

		public IEnumerable<KeyValuePair<string, ConstraintItem>> GetConstraint( string constraintName, string tableName )
		{
			return GetConstraintItem( constraintName, ConstraintType.UnKnow, tableName, null );
		}

		public IEnumerable<KeyValuePair<string, ConstraintItem>> GetConstraint( string constraintName, string tableName, string owner )
		{
			return GetConstraintItem( constraintName, ConstraintType.UnKnow, tableName, owner );
		}

		public IEnumerable<KeyValuePair<string, ConstraintItem>> GetAllConstraints( TableDescribe tableDescribe )
		{
			// A null constraint name leaves out the index_name filter, so every index column on
			// the table is returned.
			return GetConstraintItem( null, ConstraintType.UnKnow, tableDescribe.Name, tableDescribe.Owner );
		}

		public IEnumerable<KeyValuePair<string, ConstraintItem>> GetAllConstraints( string tableName )
		{
			return GetConstraintItem( null, ConstraintType.UnKnow, tableName, null );
		}

		public IEnumerable<KeyValuePair<string, ConstraintItem>> GetAllConstraints( string tableName, string owner )
		{
			return GetConstraintItem( null, ConstraintType.UnKnow, tableName, owner );
		}

		public IEnumerable<KeyValuePair<string, ConstraintItem>> GetPrimaryKey( TableDescribe tableDescribe )
		{
			return GetPrimaryKeyItem( tableDescribe.Name, tableDescribe.Owner );
		}

		public IEnumerable<KeyValuePair<string, ConstraintItem>> GetPrimaryKey( string tableName )
		{
			return GetPrimaryKeyItem( tableName, null );
		}

		public IEnumerable<KeyValuePair<string, ConstraintItem>> GetPrimaryKey( string tableName, string owner )
		{
			return GetPrimaryKeyItem( tableName, owner );
		}

		/// <summary>
		/// An empty TableName returns false here rather than throwing as the lower-level lookup
		/// would. Column names are compared without regard to case, because dictionary names come
		/// back upper-case.
		/// </summary>
		public bool IsPrimaryKey( FieldItem fieldItem )
		{
			if ( string.IsNullOrEmpty( fieldItem.TableName ) )
			{
				return false;
			}

			foreach ( var item in GetPrimaryKeyItem( fieldItem.TableName, fieldItem.Owner ) )
			{
				if ( string.Equals( fieldItem.ColumnDbName, item.Value.ColumnName, StringComparison.OrdinalIgnoreCase ) )
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Runs the primary-key query and stops at the first column that matches, ignoring case. An
		/// empty table name makes the lookup throw DatabaseException once the loop begins.
		/// </summary>
		public bool IsPrimaryKey( TableDescribe tableDescribe, string fieldName )
		{
			foreach ( var item in GetPrimaryKeyItem( tableDescribe.Name, tableDescribe.Owner ) )
			{
				if ( fieldName.Equals( item.Value.ColumnName, StringComparison.OrdinalIgnoreCase ) )
				{
					return true;
				}
			}
			return false;
		}

		public bool IsPrimaryKey( string tableName, string owner, string fieldName )
		{
			foreach ( var item in GetPrimaryKeyItem( tableName, owner ) )
			{
				if ( fieldName.Equals( item.Value.ColumnName, StringComparison.OrdinalIgnoreCase ) )
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns the name of one primary-key constraint of the table, or null when the query
		/// returns no row. An empty table name throws DatabaseException straight away, since this
		/// method is not an iterator.
		/// </summary>
		public string GetPrimaryKeyName( string tableName, string owner )
		{
			if ( string.IsNullOrEmpty( tableName ) )
			{
				throw new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
			}

			StringBuilder sqlBuilder = new StringBuilder( GetPrimaryKeyNameSql );
			sqlBuilder.Append( " WHERE " );
			// Produces " table_name = :table_name ". Argument 0 is the bind prefix and argument 1
			// is reused for both the column and the parameter name.
			sqlBuilder.AppendFormat( " {1} = {0}{1} ", ":", "table_name" );
			IDao dao = CaltaFen.Nep.AppUtils.CurrentContext.Dao;

			IDaParameter[] param = new IDaParameter[2];

			IDaParameter tableNamePara = dao.CreateParameter();
			tableNamePara.DbType = System.Data.DbType.String;
			tableNamePara.ParameterName = "table_name";
			tableNamePara.Value = tableName.Trim().ToUpper();
			param[0] = tableNamePara;

			string tempOwner = owner;
			if ( string.IsNullOrEmpty( tempOwner ) )
			{
				tempOwner = Commonage.GetCurrentDbOwner( dao );
			}

			sqlBuilder.Append( " AND " );
			// rownum=1 makes Oracle stop after the first matching row, which suits ExecuteScalar.
			sqlBuilder.AppendFormat( " {1} = {0}{1} and {2}='P' and {3}=1", ":", "owner", "constraint_type", "rownum" );
			IDaParameter ownerPara = dao.CreateParameter();
			ownerPara.DbType = System.Data.DbType.String;
			ownerPara.ParameterName = "owner";
			// If no owner could be resolved, the owner parameter stays without a value and the
			// owner filter is bound without one.
			if ( !string.IsNullOrEmpty( tempOwner ) )
			{
				ownerPara.Value = tempOwner.Trim().ToUpper();
			}
			param[ 1 ] = ownerPara;

			object obj = dao.ExecuteScalar( sqlBuilder.ToString(), param );
			if ( null == obj )
			{
				return null;
			}
			return obj.ToString();
		}
		#endregion

		#region -------   private operating  ------

		/// <summary>
		/// Builds "WHERE [index_name = :index_name AND] table_name = :table_name AND table_owner =
		/// :table_owner ORDER BY index_name, column_position". Each row is yielded keyed as
		/// upper-cased ConstraintName+ColumnName. The reader is disposed when enumeration finishes
		/// or the enumerator is disposed.
		/// </summary>
		private static IEnumerable<KeyValuePair<string, ConstraintItem>> GetConstraintItem( string constraintName, ConstraintType constraintType, string tableName, string owner )
		{
			if ( string.IsNullOrEmpty( tableName ) )
			{
				throw new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
			}

			StringBuilder sqlBuilder = new StringBuilder( GetConstraintItemSql );
			sqlBuilder.Append( " WHERE " );

			IDao dao = CaltaFen.Nep.AppUtils.CurrentContext.Dao;

			IDaParameter indexNamePara = null;
			if ( !string.IsNullOrEmpty( constraintName ) )
			{
				sqlBuilder.AppendFormat( " {1} = {0}{1} ", ":", "index_name" );

				indexNamePara = dao.CreateParameter();
				indexNamePara.DbType = System.Data.DbType.String;
				indexNamePara.ParameterName = "index_name";
				indexNamePara.Value = constraintName.Trim().ToUpper();
				sqlBuilder.Append( " AND " );
			}

			sqlBuilder.AppendFormat( " {1} = {0}{1} ", ":", "table_name");
			IDaParameter tableNamePara = dao.CreateParameter();
			tableNamePara.DbType = System.Data.DbType.String;
			tableNamePara.ParameterName = "table_name";
			tableNamePara.Value = tableName.Trim().ToUpper();

			string tempOwner = owner;
			if ( string.IsNullOrEmpty( tempOwner ) )
			{
				tempOwner = Commonage.GetCurrentDbOwner( dao );
			}

			sqlBuilder.Append( " AND " );
			sqlBuilder.AppendFormat( " {1} = {0}{1} ", ":", "table_owner" );
			IDaParameter ownerPara = dao.CreateParameter();
			ownerPara.DbType = System.Data.DbType.String;
			ownerPara.ParameterName = "table_owner";
			if ( !string.IsNullOrEmpty( tempOwner ) )
			{
				ownerPara.Value = tempOwner.Trim().ToUpper();
			}

			// The array order follows the order of placeholders in the SQL. The index-name
			// parameter goes in only when its condition was appended.
			IDaParameter[] param = null;
			if ( null != indexNamePara )
			{
				param = new IDaParameter[] { indexNamePara, tableNamePara, ownerPara };
			}
			else
			{
				param = new IDaParameter[] { tableNamePara, ownerPara };
			}

			sqlBuilder.Append( " order by " );
			sqlBuilder.AppendFormat( "{0},{1} ", "index_name", "column_position" );
			using ( IDaReader reader = dao.ExecuteReader( sqlBuilder.ToString(), param ) )
			{
				while ( reader.Read() )
				{
					ConstraintItem item = new ConstraintItem();
					item.Owner = reader.GetString(0);
					item.TableName = reader.GetString(1);
					item.ConstraintName = reader.GetString(2);
					item.ColumnName = reader.GetString(3);
					item.OrdinalPosition = reader.GetValue(4).ToString();
					item.ConstraintType = constraintType;

					// For example, index IX_T on column CODE gives the key "IX_TCODE".
					KeyValuePair<string, ConstraintItem> pair = new KeyValuePair<string, ConstraintItem>( ( item.ConstraintName + item.ColumnName ).ToUpper(), item );
					yield return pair;
				}
			}
		}

		/// <summary>
		/// Unlike GetConstraintItem, this query has no ORDER BY, so columns come back in whatever
		/// order Oracle returns them. Each column's position is carried in OrdinalPosition. Every
		/// item is tagged PrimaryKey whatever the caller asked for.
		/// </summary>
		private static IEnumerable<KeyValuePair<string, ConstraintItem>> GetPrimaryKeyItem( string tableName, string owner )
		{
			if ( string.IsNullOrEmpty( tableName ) )
			{
				throw new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
			}

			StringBuilder sqlBuilder = new StringBuilder( GetPrimaryKeyItemSql );
			sqlBuilder.Append( " WHERE " );
			sqlBuilder.AppendFormat( " cc.{1} = {0}{1} ", ":", "table_name" );

			IDao dao = CaltaFen.Nep.AppUtils.CurrentContext.Dao;

			IDaParameter[] param = new IDaParameter[2];

			IDaParameter tableNamePara = dao.CreateParameter();
			tableNamePara.DbType = DbType.String;
			tableNamePara.ParameterName = "table_name";
			tableNamePara.Value = tableName.Trim().ToUpper();
			param[ 0 ] = tableNamePara;

			string tempOwner = owner;
			if ( string.IsNullOrEmpty( tempOwner ) )
			{
				tempOwner = Commonage.GetCurrentDbOwner( dao );
			}

			sqlBuilder.Append( " AND " );
			sqlBuilder.AppendFormat( " cc.{1} = {0}{1} ", ":", "owner" );
			IDaParameter ownerPara = dao.CreateParameter();
			ownerPara.DbType = DbType.String;
			ownerPara.ParameterName = "owner";
			if ( !string.IsNullOrEmpty( tempOwner ) )
			{
				ownerPara.Value = tempOwner.Trim().ToUpper();
			}
			// The join and type conditions go after the owner condition. They are plain SQL with
			// no parameters, so the array still holds only two entries.
			sqlBuilder.AppendFormat( " and c.{0} = cc.{0} and c.{1} = cc.{1} and c.{2}= 'P'", "owner", "constraint_name", "constraint_type" );
			param[ 1 ] = ownerPara;

			using ( IDaReader reader = dao.ExecuteReader( sqlBuilder.ToString(), param ) )
			{
				while ( reader.Read() )
				{
					ConstraintItem item = new ConstraintItem();
					item.Owner = reader.GetString( 0 );
					item.TableName = reader.GetString( 1 );
					item.ConstraintName = reader.GetString( 2 );
					item.ColumnName = reader.GetString( 3 );
					item.OrdinalPosition = reader.GetValue( 4 ).ToString();
					item.ConstraintType = ConstraintType.PrimaryKey;

					KeyValuePair<string, ConstraintItem> pair = new KeyValuePair<string, ConstraintItem>( ( item.ConstraintName + item.ColumnName ).ToUpper(), item );
					yield return pair;
				}
			}
		}

		/// <summary>
		/// Walks the items ordered by OrdinalPosition. It keeps the first known type, then returns
		/// false as soon as any later item has a different type. The constraint name comes from the
		/// first item that has one. Columns with empty names are skipped, and the rest are joined
		/// with commas. If no type or name was found, for instance when the dictionary is empty, it
		/// returns false without touching the database.
		/// </summary>
		private static bool AddConstraintCommon( TableDescribe td, string desTableSpace, Dictionary<string, ConstraintItem> constrainItem )
		{
			ConstraintType unitType = ConstraintType.UnKnow;
			StringBuilder sb = new StringBuilder();
			string constraintName = null;

			IEnumerable<KeyValuePair<string, ConstraintItem>> enumerable = from item in constrainItem
																		   orderby item.Value.OrdinalPosition
																		   select item;
			foreach ( var tempItem in enumerable )
			{
				if ( ConstraintType.UnKnow != unitType )
				{
					if ( unitType != tempItem.Value.ConstraintType )
					{
						return false;
					}
				}
				else
				{
					unitType = tempItem.Value.ConstraintType;
				}

				if ( string.IsNullOrEmpty( constraintName ) )
				{
					constraintName = tempItem.Value.ConstraintName;
				}

				if ( !string.IsNullOrEmpty( tempItem.Value.ColumnName ) )
				{
					sb.Append( tempItem.Value.ColumnName );
					sb.Append( "," );
				}
			}

			if ( ConstraintType.UnKnow == unitType )
			{
				return false;
			}

			if ( string.IsNullOrEmpty( constraintName ) )
			{
				return false;
			}

			if ( sb.Length > 0 )
			{
				// Drops the trailing comma left by the loop, so "ID,CODE," becomes "ID,CODE".
				sb.Remove( sb.Length - 1, 1 );
			}

			IDao dao = CaltaFen.Nep.AppUtils.CurrentContext.Dao;
			string owner = td.Owner;
			if ( string.IsNullOrEmpty( owner ) )
			{
				owner = Commonage.GetCurrentDbOwner( dao );
				// The resolved owner is written back into the caller's TableDescribe, so later
				// calls with the same object see it.
				td.Owner = owner;
			}

			string sql = BuildCreateConstraintSql( td, constraintName, unitType, sb.ToString(), desTableSpace );
			if ( constrainItem.Count > 0 )
			{
				// A primary key is added with ALTER TABLE and goes through DoAlter. Unique and
				// plain indexes are CREATE statements and go through DoCreate. The branch is
				// picked from the first value in dictionary order.
				if ( ConstraintType.PrimaryKey == constrainItem.Values.First().ConstraintType )
				{
					dao.ForDdlOps().DoAlter( sql );
				}
				else
				{
					dao.ForDdlOps().DoCreate( sql );
				}
			}
			return true;
		}

		/// <summary>
		/// Returns null when owner, table name, constraint name, type or column list is missing.
		/// Otherwise it returns one DDL statement. Only the primary-key form uses tableSpace. Both
		/// index forms put the index in the table owner's schema.
		/// </summary>
		private static string BuildCreateConstraintSql( TableDescribe td, string constrainName, ConstraintType ct, string fields, string tableSpace )
		{
			if ( string.IsNullOrEmpty( td.Owner ) )
			{
				return null;
			}
			if ( string.IsNullOrEmpty( td.Name ) )
			{
				return null;
			}
			if ( string.IsNullOrEmpty( constrainName ) )
			{
				return null;
			}
			if ( ConstraintType.UnKnow == ct )
			{
				return null;
			}
			if ( string.IsNullOrEmpty( fields ) )
			{
				return null;
			}
			StringBuilder sb = new StringBuilder();

			switch ( ct )
			{
				case ConstraintType.PrimaryKey:
					{
						// alter table tablename
						// add constraint primaryname
						// primary key(column_list)
						// using index tablespace_name
						sb.Append( "ALTER TABLE " );
						sb.Append( td.Owner ).Append( "." );
						sb.Append( td.Name ).Append( " " );
						sb.Append( " ADD " ).Append( " " );
						sb.Append( "constraint" ).Append( " " );
						sb.Append( constrainName ).Append( " " );
						sb.Append( "PRIMARY KEY" );
						sb.Append( (Decorate.AddParenthesis(fields)) );
						// "using index" is always appended. The tablespace clause follows it only
						// when one was given.
						sb.Append( " using index " );
						if ( !string.IsNullOrEmpty( tableSpace ) )
						{
							sb.Append( "tablespace" ).Append( " " );
							sb.Append( tableSpace );
						}
					} break;
				case ConstraintType.Unique:
					{
						// create unique index unique_index_name
						// on table_owner.table_name(column_name)
						sb.Append( "create" ).Append( " " );
						sb.Append( " unique index " ); // index
						sb.Append( td.Owner ).Append( "." );
						sb.Append( constrainName ).Append( " " );
						sb.Append( "on" ).Append( " " );
						sb.Append( td.Owner ).Append( "." );
						sb.Append( td.Name ).Append(Decorate.AddParenthesis(fields));
					} break;
				case ConstraintType.Index:
					{
						sb.Append( "create" ).Append( " " );
						sb.Append( "INDEX" ).Append( " " );
						sb.Append( td.Owner ).Append( "." );
						sb.Append( constrainName ).Append( " " );
						sb.Append( "on" ).Append( " " );
						sb.Append( td.Owner ).Append( "." );
						sb.Append( td.Name ).Append(Decorate.AddParenthesis(fields));
					} break;
				// Unreachable for UnKnow, which was rejected above. Any other value yields an
				// empty string.
				default:
					{
					} break;
			}
			return sb.ToString();
		}

		/// <summary>
		/// An empty name returns false without running anything. Otherwise it drops the index and
		/// returns true once DoDrop comes back.
		/// </summary>
		private static bool DropIndexConstraintCommon( string constraintName, string owner )
		{
			if ( string.IsNullOrEmpty( constraintName ) )
			{
				return false;
			}

			IDao dao = CaltaFen.Nep.AppUtils.CurrentContext.Dao;
			StringBuilder sb = new StringBuilder();
			sb.Append( "DROP" ).Append( " " );
			sb.Append( "INDEX" ).Append( " " );
			string tempOwner = owner;
			if ( string.IsNullOrEmpty( owner ) )
			{
				tempOwner = Commonage.GetCurrentDbOwner( dao );
			}
			sb.Append( tempOwner ).Append( "." );
			sb.Append( constraintName );
			dao.ForDdlOps().DoDrop( sb.ToString() );
			return true;
		}

		/// <summary>
		/// Builds ALTER TABLE owner.table DROP constraint name cascade DROP INDEX. In Oracle,
		/// cascade also drops constraints that depend on this one, and DROP INDEX removes the index
		/// behind the key. The resolved owner is used only in the SQL and is not written back to
		/// tableDescribe.
		/// </summary>
		private static bool DropKeyConstraintCommon( string constraintName, TableDescribe tableDescribe )
		{
			if ( string.IsNullOrEmpty( constraintName ) )
			{
				return false;
			}
			if ( string.IsNullOrEmpty( tableDescribe.Name ) )
			{
				return false;
			}

			IDao dao = CaltaFen.Nep.AppUtils.CurrentContext.Dao;
			StringBuilder sbTableName = new StringBuilder();
			sbTableName.Append( "ALTER TABLE " ).Append( " " );
			string tempOwner = tableDescribe.Owner;
			if ( string.IsNullOrEmpty( tableDescribe.Owner ) )
			{
				tempOwner = Commonage.GetCurrentDbOwner( dao );
			}
			sbTableName.Append( tempOwner ).Append( "." );
			sbTableName.Append( tableDescribe.Name ).Append( " " );
			sbTableName.Append( "DROP" ).Append( " " );
			sbTableName.Append( "constraint" ).Append( " " );
			sbTableName.Append( constraintName ).Append( " " );
			sbTableName.Append( "cascade" ).Append( " " );
			sbTableName.Append( "DROP" ).Append( " " ).Append( "INDEX" );

			dao.ForDdlOps().DoAlter( sbTableName.ToString() );
			return true;
		}
		#endregion
	}
}
