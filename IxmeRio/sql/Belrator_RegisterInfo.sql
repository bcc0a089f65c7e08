create table [Belrator_RegisterInfo](
	[ID] [int] identity(1,1) not null,
	[PCID] [nvarchar](100) not null,
	[UniqueID] [nvarchar](100) not null,
	[Type] [nvarchar](50) null,
	[Cusercode] [nvarchar](50) null,
	[Company] [nvarchar](100) null,
	[Sheng] [nvarchar](50) null,
	[Shi] [nvarchar](50) null,
	[RegisterType] [nvarchar](50) null,
	[Person] [nvarchar](50) null,
	[Tel] [nvarchar](50) null,
	[Usercount] [nvarchar](50) null,
	[PayFor] [nvarchar](50) null,
	[Banben] [nvarchar](50) null,
	[IsStop] [nvarchar](1) null default ('0')
)
