create table [Belrator_ZTInfo](
	[Num] [int] identity(1,1) not null,
	[ZTCode] [nvarchar](50) not null,
	[ZTName] [nvarchar](100) null,
	[EditionType] [nvarchar](50) null,
	[EditionName] [nvarchar](50) null,
	[ShowEditionName] [nvarchar](50) null,
	[SqlDatatBase] [nvarchar](100) null
)
