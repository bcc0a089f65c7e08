create table [Belrator_UserLimit](
	[Num] [nvarchar](50) not null,
	[TypeID_] [nvarchar](50) null,
	[Sort] [nvarchar](2) null,
	[SortName] [nvarchar](50) null,
	[LimitType] [nvarchar](50) null,
	[LimitName] [nvarchar](100) null,
	[LimitValue] [nvarchar](1) null,
	[Comment] [nvarchar](200) null,
	[Deleted] [nvarchar](1) null default ('0'),
	[xiwamaxtime] [datetime] null default (getdate())
)
