create table [Belrator_PromoPconfig](
	[Nub] [int] identity(1,1) not null,
	[BillNumberID] [int] not null,
	[PTypeID_] [nvarchar](50) not null,
	[Unitid] [nvarchar](50) null,
	[Unitname] [nvarchar](50) null,
	[Price] [nvarchar](50) null,
	[QTY] [nvarchar](50) null,
	[Comment] [nvarchar](200) null
)
