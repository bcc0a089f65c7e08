create table [Belrator_PromoRule](
	[BillNumberID] [int] identity(1,1) not null,
	[BillCode] [nvarchar](50) not null,
	[BillName] [nvarchar](100) null,
	[BillDate] [datetime] null,
	[StartDate] [datetime] null,
	[EndDate] [datetime] null,
	[Comment] [nvarchar](200) null
)
