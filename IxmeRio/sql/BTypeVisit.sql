create table [BTypeVisit](
	[Num] [int] identity(1,1) not null,
	[BTypeCode] [nvarchar](30) not null,
	[VisitBeginDate] [datetime] null,
	[VisitEndDate] [datetime] null,
	[Comment] [nvarchar](300) null,
	[AddUser] [nvarchar](20) null,
	[AddDate] [datetime] null,
	[Latitude] [nvarchar](20) null,
	[Longitude] [nvarchar](20) null,
	[Remark] [nvarchar](200) null,
	[Reach] [int] null,
	[sUpLoad] [int] null,
	[LodeId] [int] null
)
