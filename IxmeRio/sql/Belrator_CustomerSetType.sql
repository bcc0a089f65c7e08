create table [Belrator_CustomerSetType](
	[TypeId_] [nvarchar](50) not null,
	[FullName] [nvarchar](100) null,
	[Comment] [nvarchar](200) null,
	[Image] [image] null
)
