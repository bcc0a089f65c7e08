create table [Belrator_BtypeLode](
	[Num] [int] identity(1,1) not null,
	[UserCode] [nvarchar](50) null,
	[FullName] [nvarchar](100) null,
	[Comment] [nvarchar](200) null,
	[ETypeId] [nvarchar](50) null,
	[Date] [datetime] null,
	[xiwamaxtime] [datetime] null default (getdate())
)
