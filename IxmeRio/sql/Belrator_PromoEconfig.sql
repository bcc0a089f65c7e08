create table [Belrator_PromoEconfig](
	[Nub] [int] identity(1,1) not null,
	[BillNumberID] [int] not null,
	[ETypeID_] [nvarchar](50) not null,
	[Type] [nvarchar](20) null
)
