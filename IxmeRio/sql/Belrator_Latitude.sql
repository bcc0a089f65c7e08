create table [Belrator_Latitude](
	[Btypeid] [nvarchar](50) not null,
	[Longitude] [nvarchar](20) null,
	[Latitude] [nvarchar](20) null
)
