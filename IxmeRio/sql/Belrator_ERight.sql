create table [Belrator_ERight](
	[Etypeid] [nvarchar](50) not null,
	[RightID] [nvarchar](50) not null,
	[RState] [nvarchar](1) null,
	[xiwamaxtime] [datetime] null default (getdate())
)
