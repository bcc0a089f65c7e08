create table [Belrator_User](
	[Num] [int] identity(1,1) not null,
	[SysID] [nvarchar](50) null,
	[STypeID_] [nvarchar](50) null,
	[LoginId] [nvarchar](50) null,
	[LoginName] [nvarchar](50) null,
	[TypeID_] [nvarchar](50) null,
	[PassWord] [nvarchar](50) null,
	[ETypeID_] [nvarchar](50) null,
	[EFullName] [nvarchar](100) null,
	[loginset] [nvarchar](50) null,
	[Deleted] [nvarchar](10) null,
	[xiwamaxtime] [datetime] null
)
