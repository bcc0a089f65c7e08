create table [Belrator_Seal](
	[Num] [int] identity(1,1) not null,
	[Seal] [image] null,
	[xiwamaxtime] [datetime] null default (getdate())
)
