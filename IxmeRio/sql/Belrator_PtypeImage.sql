create table [Belrator_PtypeImage](
	[Num] [int] identity(1,1) not null,
	[PtypeID_] [nvarchar](50) not null,
	[NubCount] [int] null default (1),
	[Image] [image] null,
	[xiwamaxtime] [datetime] null default (getdate())
)
