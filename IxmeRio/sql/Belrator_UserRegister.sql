create table [Belrator_UserRegister](
	[Num] [int] identity(1,1) not null,
	[GUID] [nvarchar](50) not null,
	[LoginID] [nvarchar](50) null,
	[LoginName] [nvarchar](50) null,
	[IMEI] [nvarchar](50) null,
	[UsePeople] [nvarchar](50) null,
	[PhoneType] [nvarchar](50) null,
	[PhoneTel] [nvarchar](50) null,
	[UpID] [nvarchar](50) null,
	[BTypeID] [nvarchar](50) null,
	[IsStop] [nvarchar](1) null default ('0'),
	[Lizhi] [nvarchar](1) null default ('0'),
	[Deleted] [nvarchar](1) null default ('0'),
	[RegisterDate] [datetime] null default (getdate())
)
