create table [Belrator_ManagePromotion](
	[Num] [int] identity(1,1) not null,
	[ContentID_] [nvarchar](50) not null,
	[ContentTitle] [nvarchar](100) null,
	[Content] [nvarchar](max) null,
	[ContentTime] [nvarchar](50) null,
	[Time] [nvarchar](50) null,
	[EmployeeID] [nvarchar](50) null,
	[EmployeeName] [nvarchar](50) null,
	[Priority] [nvarchar](50) null,
	[DBTimesTamp] [datetime] not null default (getdate()),
	[Comment] [nvarchar](200) null,
	[obligate] [nvarchar](100) null,
	[obligate1] [nvarchar](100) null,
	[obligate2] [nvarchar](100) null,
	[obligate3] [nvarchar](100) null,
	[obligate4] [nvarchar](100) null
)
