create table [Belrator_BillPigeon](
	[Nub] [int] identity(1,1) not null,
	[LoginId] [nvarchar](50) null,
	[LoginName] [nvarchar](50) null,
	[BillType] [nvarchar](50) null,
	[ZT] [nvarchar](20) null
)
