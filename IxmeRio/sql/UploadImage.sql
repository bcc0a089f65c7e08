create table [UploadImage](
	[Num] [int] identity(1,1) not null,
	[BillID] [nvarchar](50) null,
	[Address] [nvarchar](200) null,
	[BtypeName] [nvarchar](100) null,
	[DeviceID] [nvarchar](50) null,
	[GPS] [nvarchar](50) null,
	[BtypeID] [nvarchar](50) null,
	[ImageTypeid] [nvarchar](50) null,
	[BillDate] [datetime] null,
	[ETypeID] [nvarchar](50) null,
	[Comment] [nvarchar](200) null,
	[Deleted] [nvarchar](10) null,
	[Isstop] [nvarchar](10) null,
	[ZT] [nvarchar](10) null,
	[obligate1] [nvarchar](50) null,
	[obligate2] [nvarchar](50) null
)
