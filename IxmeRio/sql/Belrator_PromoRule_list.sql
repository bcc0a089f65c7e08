create table [Belrator_PromoRule_list](
	[Nub] [int] identity(1,1) not null,
	[BillNumberID] [int] not null,
	[PromoPrice] [nvarchar](50) null,
	[BuyCoditionQty] [nvarchar](50) null,
	[Giftid] [nvarchar](50) null,
	[GiftUsercode] [nvarchar](50) null,
	[GiftFullname] [nvarchar](100) null,
	[GiftQty] [nvarchar](50) null,
	[Unitid] [nvarchar](50) null,
	[Unitname] [nvarchar](50) null,
	[Commet] [nvarchar](200) null,
	[obligate2] [nvarchar](100) null,
	[obligate3] [nvarchar](100) null,
	[obligate4] [nvarchar](100) null,
	[obligate5] [nvarchar](100) null,
	[obligate6] [nvarchar](100) null,
	[xiwamaxtime] [datetime] null default (getdate())
)
