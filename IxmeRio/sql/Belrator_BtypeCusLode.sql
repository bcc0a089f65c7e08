create table [Belrator_BtypeCusLode](
	[Num] [int] identity(1,1) not null,
	[Btypeid] [nvarchar](50) not null,
	[Lodeid] [int] not null,
	[xiwamaxtime] [datetime] null default (getdate())
)
