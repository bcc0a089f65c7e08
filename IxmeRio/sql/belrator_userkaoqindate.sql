create table [belrator_userkaoqindate](
	[Num] [int] identity(1,1) not null,
	[KaoqinDate] [datetime] not null,
	[typee] [nvarchar](10) not null,
	[xiwamaxtime] [datetime] null default (getdate())
)
