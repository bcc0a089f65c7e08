create table [Belrator_PtypeClass](
	[Nub] [nvarchar](50) not null primary key,
	[Classname] [nvarchar](100) null,
	[Classtype] [nvarchar](50) null,
	[Comment] [nvarchar](200) null,
	[Deleted] [nvarchar](1) null default ('0'),
	[Isstop] [nvarchar](1) null default ('0'),
	[xiwamaxtime] [datetime] null default (getdate())
)
