create table [Belrator_ALarmSeting_list](
	[Num] [int] identity(1,1) not null,
	[BillNumberID] [nvarchar](50) not null,
	[PTypeID_] [nvarchar](50) not null,
	[UnitID_] [nvarchar](50) null,
	[UnitName] [nvarchar](50) null,
	[MaxQty] [decimal](18, 4) null,
	[MinQty] [decimal](18, 4) null,
	[xiwamaxtime] [datetime] null default (getdate())
)
