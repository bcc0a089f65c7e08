create table [Belrator_UserPriceLimit](
	[LoginId] [nvarchar](50) not null,
	[PriceType] [nvarchar](50) not null,
	[xiwamaxtime] [datetime] null default (getdate())
)
