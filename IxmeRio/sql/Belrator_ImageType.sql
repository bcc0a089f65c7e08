create table [Belrator_ImageType](
	[TypeID] [nvarchar](50) null,
	[UserCode] [nvarchar](50) null,
	[Name] [nvarchar](100) null,
	[Comment] [nvarchar](200) null
)
