create table [Belrator_PromoSconfig](
	[Nub] [int] identity(1,1) not null,
	[BillNumberID] [int] not null,
	[STypeID_] [nvarchar](50) not null,
	[Type] [nvarchar](20) null
)
