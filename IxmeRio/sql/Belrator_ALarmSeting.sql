create table [Belrator_ALarmSeting](
	[Num] [int] identity(1,1) not null,
	[BillNumberID] [nvarchar](50) not null,
	[BTypeID_] [nvarchar](50) not null,
	[xiwamaxtime] [datetime] null default (getdate())
)
