create table [Belrator_SysData](
	[SysID] [int] identity(1,1) not null,
	[TypeClass] [nvarchar](50) null,
	[SysValues] [int] null,
	[TypeName] [nvarchar](50) not null,
	[FullName] [nvarchar](100) null,
	[TypeValues] [nvarchar](500) null,
	[Comment] [nvarchar](200) null,
	[xiwamaxtime] [datetime] null default (getdate())
)
