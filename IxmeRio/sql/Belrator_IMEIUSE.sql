create table [Belrator_IMEIUSE](
	[IMEI] [nvarchar](50) not null,
	[LoginID] [nvarchar](50) null
)
