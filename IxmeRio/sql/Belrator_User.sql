create table [Belrator_User](
	[Num] [nvarchar](50) not null,
	[STypeID_] [nvarchar](50) null,
	[LoginId] [nvarchar](50) not null,
	[LoginName] [nvarchar](50) null,
	[TypeID_] [nvarchar](50) null,
	[PassWord] [nvarchar](100) null,
	[ETypeID_] [nvarchar](50) null,
	[EFullName] [nvarchar](100) null,
	[BTypeID] [nvarchar](50) null,
	[Deleted] [nvarchar](1) null default ('0'),
	[loginset] [nvarchar](50) null,
	[SysID] [nvarchar](100) null,
	[xiwamaxtime] [datetime] null default (getdate())
)
