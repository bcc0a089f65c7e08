create table [Belrator_UpdateCustomer](
	[Num] [int] identity(1,1) not null,
	[BTypeID] [nvarchar](50) not null,
	[FullName] [nvarchar](100) null,
	[Person] [nvarchar](50) null,
	[Tel] [nvarchar](50) null,
	[Address] [nvarchar](200) null,
	[UploadLoginID] [nvarchar](50) null,
	[UploadDate] [datetime] null default (getdate()),
	[CheckID] [nvarchar](50) null,
	[CheckDate] [datetime] null,
	[ShenHeZT] [int] not null default (0),
	[UploadZT] [int] not null default (0)
)
