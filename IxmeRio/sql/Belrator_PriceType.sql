create table [Belrator_PriceType](
	[PriceTypeID] [nvarchar](50) not null,
	[PriceName] [nvarchar](50) null,
	[EditionName] [nvarchar](50) null,
	[Deleted] [nvarchar](1) null default ('0')
)
