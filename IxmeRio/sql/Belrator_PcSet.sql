create table [Belrator_PcSet](
	[name] [nvarchar](50) not null,
	[ipadd] [nvarchar](100) null,
	[port] [nvarchar](20) null
)
