create table [Belrator_UserPriceLimit](
	[LoginId] [nvarchar](50) not null,
	[PriceType] [nvarchar](50) not null,
	[PriceName] [nvarchar](50) null,
	[xiwamaxtime] [datetime] null default (getdate())
)
