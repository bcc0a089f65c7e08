create table [Belrator_BTypeNote](
	[NoteID] [int] identity(1,1) not null,
	[UserID] [nvarchar](50) null,
	[UserName] [nvarchar](50) null,
	[BTypeID] [nvarchar](50) null,
	[BTypeName] [nvarchar](100) null,
	[NoteDate] [datetime] null default (getdate()),
	[Content] [nvarchar](500) null,
	[State] [nvarchar](10) null default ('0'),
	[CompleteDate] [datetime] null,
	[UserID2] [nvarchar](50) null,
	[UserName2] [nvarchar](50) null,
	[Comment] [nvarchar](200) null
)
