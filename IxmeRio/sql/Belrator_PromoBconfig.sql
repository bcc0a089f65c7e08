create table [Belrator_PromoBconfig](
	[Nub] [int] identity(1,1) not null,
	[BillNumberID] [int] not null,
	[BTypeID_] [nvarchar](50) not null,
	[Type] [nvarchar](20) null
)
