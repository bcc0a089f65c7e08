create table [Belrator_PtypeAgreement](
	[Num] [int] identity(1,1) not null,
	[BTypeID_] [nvarchar](50) not null,
	[PTypeID_] [nvarchar](50) not null,
	[Price] [decimal](18, 4) null,
	[BeginDate] [datetime] null,
	[EndDate] [datetime] null,
	[xiwamaxtime] [datetime] null default (getdate())
)
