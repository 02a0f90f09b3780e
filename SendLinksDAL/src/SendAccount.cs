/*
 * Reads and writes rows of the SendAccount table through the DbHelperOledb helper, mapping them to
 * and from SendLinks.Model.SendAccount objects. Each method builds its SQL text in a
 * StringBuilder. Where a method takes single values, it binds them as OleDb parameters, then hands
 * the text to the helper's ExecuteScalar, ExecuteSql or Query. The class keeps no state of its
 * own, so its methods can be called in any order. Rows are keyed by the integer SendLinksID, and
 * ForumUrl can also be checked for presence. Filters, field lists and sort columns given to
 * GetList and GetDataInPage are spliced into the SQL as text.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using SendLinks.DBUtility;
namespace SendLinks.DAL
{
	/// <summary>
	/// 数据访问类:SendAccount
	/// </summary>
	public class SendAccount
	{
		public SendAccount()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int SendLinksID)
		{
			// Counts matching rows instead of fetching them, so any count above zero, whether one
			// row or many, gives true.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from SendAccount");
			strSql.Append(" where SendLinksID=@SendLinksID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@SendLinksID", OleDbType.Integer,4)			};
			parameters[0].Value = SendLinksID;

			if (DbHelperOledb.ExecuteScalar(strSql.ToString(),parameters)>0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public int Count()
		{
			// Returns the helper's scalar result for a count over the whole table, with no filter
			// applied.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from SendAccount");
			return DbHelperOledb.ExecuteScalar(strSql.ToString());
		}



		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ForumUrl)
		{
			// Uses the same count-based check as the id overload, but matches the exact ForumUrl
			// text, bound as a VarChar of 200.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from SendAccount");
			strSql.Append(" where ForumUrl=@ForumUrl");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ForumUrl", OleDbType.VarChar,200)			};
			parameters[0].Value = ForumUrl;

			if (DbHelperOledb.ExecuteScalar(strSql.ToString(),parameters)>0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(SendLinks.Model.SendAccount model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into SendAccount(");
			// SendLinksID is not written here and the method returns nothing, so the caller does
			// not learn the new row's id from this call.
			strSql.Append("UserName,UserPwd,LoginUrl,SendUrl,ForumUrl)");
			strSql.Append(" values (");
			strSql.Append("@UserName,@UserPwd,@LoginUrl,@SendUrl,@ForumUrl)");
			// OleDb binds parameters by position rather than by name, so this array must stay in
			// the same order as the placeholders in the values list.
			OleDbParameter[] parameters = {
					new OleDbParameter("@UserName", OleDbType.VarChar,200),
					new OleDbParameter("@UserPwd", OleDbType.VarChar,200),
					new OleDbParameter("@LoginUrl", OleDbType.VarChar,200),
					new OleDbParameter("@SendUrl", OleDbType.VarChar,200),
					new OleDbParameter("@ForumUrl", OleDbType.VarChar,200)};
			parameters[0].Value = model.UserName;
			parameters[1].Value = model.UserPwd;
			parameters[2].Value = model.LoginUrl;
			parameters[3].Value = model.SendUrl;
			parameters[4].Value = model.ForumUrl;

			DbHelperOledb.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(SendLinks.Model.SendAccount model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update SendAccount set ");
			strSql.Append("UserName=@UserName,");
			strSql.Append("UserPwd=@UserPwd,");
			strSql.Append("LoginUrl=@LoginUrl,");
			strSql.Append("SendUrl=@SendUrl,");
			strSql.Append("ForumUrl=@ForumUrl");
			strSql.Append(" where SendLinksID=@SendLinksID");
			// The id parameter is last because its placeholder comes last in the statement, and
			// OleDb matches parameters by position.
			OleDbParameter[] parameters = {
					new OleDbParameter("@UserName", OleDbType.VarChar,200),
					new OleDbParameter("@UserPwd", OleDbType.VarChar,200),
					new OleDbParameter("@LoginUrl", OleDbType.VarChar,200),
					new OleDbParameter("@SendUrl", OleDbType.VarChar,200),
					new OleDbParameter("@ForumUrl", OleDbType.VarChar,200),
					new OleDbParameter("@SendLinksID", OleDbType.Integer,4)};
			parameters[0].Value = model.UserName;
			parameters[1].Value = model.UserPwd;
			parameters[2].Value = model.LoginUrl;
			parameters[3].Value = model.SendUrl;
			parameters[4].Value = model.ForumUrl;
			parameters[5].Value = model.SendLinksID;

			int rows=DbHelperOledb.ExecuteSql(strSql.ToString(),parameters);
			// Gives true when at least one row was changed; an id with no matching row gives false
			// rather than an error.
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int SendLinksID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from SendAccount ");
			strSql.Append(" where SendLinksID=@SendLinksID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@SendLinksID", OleDbType.Integer,4)			};
			parameters[0].Value = SendLinksID;

			// rows is the affected count the helper returns, and zero means no row had that id.
			int rows=DbHelperOledb.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string SendLinksIDlist )
		{
			StringBuilder idList=new StringBuilder();
			// Each comma-separated item is trimmed and must parse as an int, and a single bad item
			// returns false before any delete runs. A null input becomes an empty string, whose
			// one empty item fails to parse, so null or empty input also returns false. For
			// example, " 3, 7" becomes "3,7".
			foreach (string item in (SendLinksIDlist ?? "").Split(','))
			{
				int id;
				if (!int.TryParse(item.Trim(), out id))
				{
					return false;
				}
				if (idList.Length > 0)
				{
					idList.Append(",");
				}
				idList.Append(id);
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from SendAccount ");
			// idList holds only the re-formatted integers, so the IN list contains nothing but
			// digits, minus signs and commas.
			strSql.Append(" where SendLinksID in ("+idList.ToString() + ")  ");
			int rows=DbHelperOledb.ExecuteSql(strSql.ToString());
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public SendLinks.Model.SendAccount GetModel(int SendLinksID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select SendLinksID,UserName,UserPwd,LoginUrl,SendUrl,ForumUrl from SendAccount ");
			strSql.Append(" where SendLinksID=@SendLinksID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@SendLinksID", OleDbType.Integer,4)			};
			parameters[0].Value = SendLinksID;

			SendLinks.Model.SendAccount model=new SendLinks.Model.SendAccount();
			// Only the first returned row is read; if no row matches, null is returned instead of
			// the empty model.
			DataSet ds=DbHelperOledb.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A DBNull column prints as an empty string, so null and empty values are both
				// skipped and the model keeps its default for that property.
				if(ds.Tables[0].Rows[0]["SendLinksID"]!=null && ds.Tables[0].Rows[0]["SendLinksID"].ToString()!="")
				{
					model.SendLinksID=int.Parse(ds.Tables[0].Rows[0]["SendLinksID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["UserName"]!=null && ds.Tables[0].Rows[0]["UserName"].ToString()!="")
				{
					model.UserName=ds.Tables[0].Rows[0]["UserName"].ToString();
				}
				if(ds.Tables[0].Rows[0]["UserPwd"]!=null && ds.Tables[0].Rows[0]["UserPwd"].ToString()!="")
				{
					model.UserPwd=ds.Tables[0].Rows[0]["UserPwd"].ToString();
				}
				if(ds.Tables[0].Rows[0]["LoginUrl"]!=null && ds.Tables[0].Rows[0]["LoginUrl"].ToString()!="")
				{
					model.LoginUrl=ds.Tables[0].Rows[0]["LoginUrl"].ToString();
				}
				if(ds.Tables[0].Rows[0]["SendUrl"]!=null && ds.Tables[0].Rows[0]["SendUrl"].ToString()!="")
				{
					model.SendUrl=ds.Tables[0].Rows[0]["SendUrl"].ToString();
				}
				if(ds.Tables[0].Rows[0]["ForumUrl"]!=null && ds.Tables[0].Rows[0]["ForumUrl"].ToString()!="")
				{
					model.ForumUrl=ds.Tables[0].Rows[0]["ForumUrl"].ToString();
				}
				return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select SendLinksID,UserName,UserPwd,LoginUrl,SendUrl,ForumUrl ");
			strSql.Append(" FROM SendAccount ");
			// strWhere is appended as raw SQL after "where". An empty or blank string lists the
			// whole table, and a null string throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOledb.Query(strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetDataInPage(string FiledList,string strWhere,string pKey,int PageSize,int CurrentPage,string OrderFile,int Order)
		{
			StringBuilder strSql=new StringBuilder();
			// The first page needs no skipping, so it just takes the top PageSize rows in the
			// chosen order. Order 0 sorts descending and any other value sorts ascending.
			if (CurrentPage==1)
			{        
				//倒序
				if (Order==0)
				{  
					if( strWhere!="")
					{	    
						strSql.Append("select top "+PageSize.ToString()+" "+ FiledList + " from [SendAccount]" ); 
						strSql.Append(" where "+ strWhere);
						strSql.Append(" order by "+ OrderFile+ " desc");
					}
					else
					{
						strSql.Append("select top "+PageSize.ToString()+" "+ FiledList + " from [SendAccount]" ); 
						strSql.Append(" order by "+ OrderFile+ " desc");
					}
				}
				else  //顺序
				{
					if( strWhere!="")
					{
						strSql.Append("select top "+PageSize.ToString()+" "+ FiledList + " from [SendAccount]" ); 
						strSql.Append(" where "+ strWhere);
						strSql.Append(" order by "+ OrderFile+ " asc");
					}
					else
					{
						strSql.Append("select top "+PageSize.ToString()+" "+ FiledList + " from [SendAccount]" ); 
						strSql.Append(" order by "+ OrderFile+ " asc");
					}
				}
			}
			else   //页数不等于1
			{  
				//倒序
				if (Order==0)
				{
					// Later pages skip earlier rows by excluding the pKey values of the top
					// PageSize*(CurrentPage-1) rows under the same filter and order. For example,
					// PageSize 10 with CurrentPage 3 excludes the first 20 keys and takes the next
					// 10.
					if( strWhere!="")
					{
						strSql.Append("select top "+PageSize.ToString()+" "+ FiledList + " from [SendAccount]" ); 
						strSql.Append(" where "+ strWhere+" and "+pKey+" not in(select top "+PageSize*(CurrentPage-1) + " "+pKey+" from [SendAccount] ");
						// The subquery's where clause ends with "and order by" here, and the
						// Replace before the query runs turns that into a plain order by.
						strSql.Append(" where "+ strWhere+" and order by "+ OrderFile+ " desc) order by "+ OrderFile+ " desc");			   
					}
					else
					{
						strSql.Append("select top "+PageSize.ToString()+" "+ FiledList + " from [SendAccount]" ); 
						strSql.Append(" where "+pKey+" not in (select top "+PageSize*(CurrentPage-1) + " "+pKey+" from [SendAccount] ");
						strSql.Append(" order by "+ OrderFile+ " desc) order by "+ OrderFile+ " desc");			   
					}
				}
				else  //顺序
				{
					if( strWhere!="")
					{
						strSql.Append("select top "+PageSize.ToString()+" "+ FiledList + " from [SendAccount]" ); 
						strSql.Append(" where "+ strWhere+" and "+pKey+" not in (select top "+PageSize*(CurrentPage-1) + " "+pKey+" from [SendAccount] ");
						strSql.Append(" where "+ strWhere+" and order by "+ OrderFile+ " asc) order by "+ OrderFile+ " asc");
					}
					else
					{
						strSql.Append("select top "+PageSize.ToString()+" "+ FiledList + " from [SendAccount]" ); 
						// This is the same exclusion as the descending branch, but with both the
						// inner and outer queries sorted ascending, so the skipped keys are the
						// ones that come before this page.
						strSql.Append(" where "+pKey+" not in (select top "+PageSize*(CurrentPage-1) + " "+pKey+" from [SendAccount] ");
						strSql.Append(" order by "+ OrderFile+ " asc) order by "+ OrderFile+ " asc");
					}
				}
			}
			// Removes the trailing "and" that the filtered subqueries leave before their order by,
			// giving "where <filter>  order by ..."; the unfiltered branches contain no such text.
			strSql.Replace("and order"," order");
			return DbHelperOledb.Query(strSql.ToString());
		}

        #endregion  BasicMethod
	}
}
