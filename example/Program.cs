using System;
using System.Data;
using System.IO;
using SendLinks.DBUtility;
namespace SendLinks.Example
{
	/// <summary>
	/// Adds the account given as: user name, password, login URL, send URL, forum URL; then lists every account.
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			DbHelperOledb.ExecuteSql(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "SendAccount.sql")));
			SendLinks.DAL.SendAccount dal = new SendLinks.DAL.SendAccount();
			if (dal.Exists(args[4]))
			{
				Console.WriteLine("Forum " + args[4] + " is there already.");
			}
			else
			{
				dal.Add(new SendLinks.Model.SendAccount { UserName = args[0], UserPwd = args[1], LoginUrl = args[2], SendUrl = args[3], ForumUrl = args[4] });
				Console.WriteLine("Added " + args[0] + " for " + args[4] + ".");
			}
			foreach (DataRow row in dal.GetList("").Tables[0].Rows)
			{
				Console.WriteLine(row["SendLinksID"] + "\t" + row["UserName"] + "\t" + row["LoginUrl"] + "\t" + row["SendUrl"] + "\t" + row["ForumUrl"]);
			}
		}
	}
}
