create table [Belrator_PtypeImage](
	[Num] [int] identity(1,1) not null,
	[PtypeID_] [nvarchar](50) not null,
	[Image] [image] null,
	[xiwamaxtime] [datetime] null default (getdate())
)
