/*
 * Serializable account record holding an integer ID, user name, password and three URLs, each
 * behind a plain get/set property with no checks or conversion.
 */
using System;
namespace SendLinks.Model
{
	/// <summary>
	/// 实体类
	/// </summary>
	[Serializable]
	public class SendAccount
    {
		/// <summary>
		/// Sets nothing, so SendLinksID starts at 0 and every string property starts as null until
		/// assigned.
		/// </summary>
		public SendAccount()
		{}
		#region Model
		private int _sendlinksid;
		private string _username;
		private string _userpwd;
		private string _loginurl;
		private string _sendurl;
		private string _forumurl;
		public int SendLinksID
		{
			set{ _sendlinksid=value;}
			get{return _sendlinksid;}
		}
		public string UserName
		{
			set{ _username=value;}
			get{return _username;}
		}
		/// <summary>
		/// Returns exactly the value last assigned.
		/// </summary>
		public string UserPwd
		{
			set{ _userpwd=value;}
			get{return _userpwd;}
		}
		public string LoginUrl
		{
			set{ _loginurl=value;}
			get{return _loginurl;}
		}
		public string SendUrl
		{
			set{ _sendurl=value;}
			get{return _sendurl;}
		}
		public string ForumUrl
		{
			set{ _forumurl=value;}
			get{return _forumurl;}
		}
		#endregion Model

	}
}
