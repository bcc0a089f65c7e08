create table [UploadImage_list](
	[Num] [int] identity(1,1) not null,
	[BillID] [nvarchar](50) null,
	[Detailrowid] [nvarchar](50) null,
	[Times] [nvarchar](50) null,
	[ImageTypeid] [nvarchar](50) null,
	[ImgIn] [nvarchar](max) null,
	[Comment] [nvarchar](200) null,
	[Deleted] [nvarchar](10) null,
	[Isstop] [nvarchar](10) null,
	[obligate1] [nvarchar](50) null,
	[obligate2] [nvarchar](50) null
)
