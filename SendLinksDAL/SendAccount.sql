create table if not exists SendAccount
(
	SendLinksID integer primary key autoincrement,
	UserName varchar(200),
	UserPwd varchar(200),
	LoginUrl varchar(200),
	SendUrl varchar(200),
	ForumUrl varchar(200)
);
