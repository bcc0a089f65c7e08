create table [Belrator_ManageNotice](
	[Num] [int] identity(1,1) not null,
	[NoticeID_] [nvarchar](50) not null,
	[NoticeTitle] [nvarchar](100) null,
	[NoticeContent] [nvarchar](max) null,
	[Time] [nvarchar](50) null,
	[EmployeeID] [nvarchar](50) null,
	[EmployeeName] [nvarchar](50) null,
	[DBTimesTamp] [datetime] not null default (getdate())
)
