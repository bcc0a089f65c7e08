create table [Belrator_Register](
	[FirstStartTime] [nvarchar](50) null,
	[Pchardware] [nvarchar](100) null,
	[RegisterTime] [nvarchar](50) null,
	[RegisterEndTime] [nvarchar](50) null,
	[RegisterUsercount] [nvarchar](50) null,
	[RegisterHardWareInfo] [nvarchar](200) null,
	[Type] [nvarchar](50) null,
	[IsStop] [nvarchar](10) null,
	[LoginDate] [nvarchar](50) null
)
