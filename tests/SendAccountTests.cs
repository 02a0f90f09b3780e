/*
 * Tests the SendAccount data access class against a database that is new for each test. The
 * constructor points DbHelperOledb's shared connection string at a new temporary file and runs the
 * schema script there. AddAccounts then adds accounts whose fields all carry their own number, and
 * Ids reads SendLinksID back in row order. This lets each assertion compare a whole list of ids at
 * once.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using SendLinks.DBUtility;
using Xunit;
namespace SendLinks.Tests
{
	/// <summary>
	/// One class, so that its tests, which share DbHelperOledb's static connection string, never run in parallel.
	/// Each test starts on a fresh SQLite file made from the shipped schema.
	/// </summary>
	public class SendAccountTests
	{
		private readonly SendLinks.DAL.SendAccount dal = new SendLinks.DAL.SendAccount();

		public SendAccountTests()
		{
			// Path.GetTempFileName gives a new empty file each time, so rows added by one test
			// never reach the next.
			DbHelperOledb.connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.GetTempFileName();
			DbHelperOledb.ExecuteSql(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "SendAccount.sql")));
		}

		private void AddAccounts(int count)
		{
			for (int i = 1; i <= count; i++)
			{
				dal.Add(new SendLinks.Model.SendAccount { UserName = "user" + i, UserPwd = "pwd" + i, LoginUrl = "http://forum" + i + "/login", SendUrl = "http://forum" + i + "/send", ForumUrl = "http://forum" + i });
			}
		}

		private static int[] Ids(DataSet ds)
		{
			// Convert.ToInt32 lets the ids compare to int arrays whatever numeric type the column
			// comes back as.
			return ds.Tables[0].Rows.Cast<DataRow>().Select(row => Convert.ToInt32(row["SendLinksID"])).ToArray();
		}

		[Fact]
		public void AddThenGetModel()
		{
			AddAccounts(2);
			SendLinks.Model.SendAccount model = dal.GetModel(2);
			Assert.Equal(new object[] { 2, "user2", "pwd2", "http://forum2/login", "http://forum2/send", "http://forum2" }, new object[] { model.SendLinksID, model.UserName, model.UserPwd, model.LoginUrl, model.SendUrl, model.ForumUrl });
			Assert.Null(dal.GetModel(3));
		}

		[Fact]
		public void ExistsById()
		{
			AddAccounts(1);
			Assert.True(dal.Exists(1));
			Assert.False(dal.Exists(2));
		}

		[Fact]
		public void ExistsByForumUrl()
		{
			AddAccounts(1);
			Assert.True(dal.Exists("http://forum1"));
			Assert.False(dal.Exists("http://forum2"));
		}

		[Fact]
		public void Count()
		{
			AddAccounts(3);
			Assert.Equal(3, dal.Count());
		}

		[Fact]
		public void UpdateChangesOnlyAnExistingAccount()
		{
			AddAccounts(2);
			SendLinks.Model.SendAccount model = dal.GetModel(1);
			model.UserPwd = "changed";
			Assert.True(dal.Update(model));
			Assert.Equal(new[] { "changed", "pwd2" }, new[] { dal.GetModel(1).UserPwd, dal.GetModel(2).UserPwd });
			// Only ids 1 and 2 exist here, so updating id 3 must report false.
			model.SendLinksID = 3;
			Assert.False(dal.Update(model));
		}

		[Fact]
		public void DeleteRemovesOnlyAnExistingAccount()
		{
			AddAccounts(2);
			Assert.True(dal.Delete(1));
			Assert.False(dal.Delete(1));
			Assert.Equal(new[] { 2 }, Ids(dal.GetList("")));
		}

		[Fact]
		public void DeleteListDeletesNothingWhenAnItemIsNoNumber()
		{
			AddAccounts(4);
			Assert.True(dal.DeleteList("1, 3"));
			Assert.Equal(new[] { 2, 4 }, Ids(dal.GetList("")));
			// The "x" makes the whole call fail, so the count must stay at 2.
			Assert.False(dal.DeleteList("2,x"));
			Assert.Equal(2, dal.Count());
		}

		[Fact]
		public void GetListWithAndWithoutWhere()
		{
			AddAccounts(3);
			Assert.Equal(new[] { 1, 2, 3 }, Ids(dal.GetList(" ")));
			Assert.Equal(new[] { 2 }, Ids(dal.GetList("UserName='user2'")));
		}

		/// <summary>
		/// With a page size of 2 over five rows, order 0 pages by descending id and 1 by ascending
		/// id. The where clause filters first, so "SendLinksID&lt;5" on page 2 descending gives 2,
		/// 1.
		/// </summary>
		[Theory]
		[InlineData(1, 0, "", new[] { 5, 4 })]
		[InlineData(1, 1, "SendLinksID>1", new[] { 2, 3 })]
		[InlineData(2, 0, "", new[] { 3, 2 })]
		[InlineData(2, 1, "", new[] { 3, 4 })]
		[InlineData(2, 0, "SendLinksID<5", new[] { 2, 1 })]
		[InlineData(2, 1, "SendLinksID>1", new[] { 4, 5 })]
		public void GetDataInPage(int page, int order, string where, int[] ids)
		{
			AddAccounts(5);
			Assert.Equal(ids, Ids(dal.GetDataInPage("SendLinksID,UserName", where, "SendLinksID", 2, page, "SendLinksID", order)));
		}
	}
}
