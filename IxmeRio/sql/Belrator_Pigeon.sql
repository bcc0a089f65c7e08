create table [Belrator_Pigeon](
	[Nub] [int] identity(1,1) not null,
	[IMIE] [nvarchar](50) null,
	[Logindate] [datetime] null,
	[AccessId] [nvarchar](50) null,
	[SecretKey] [nvarchar](100) null,
	[DeviceToken] [nvarchar](100) null,
	[LoginId] [nvarchar](50) null,
	[LoginName] [nvarchar](50) null,
	[TAG] [nvarchar](50) null
)
