create table [Belrator_UserPCInfo](
	[Codenumber] [nvarchar](50) null,
	[SysID] [nvarchar](50) not null,
	[Compary] [nvarchar](100) null,
	[Industry] [nvarchar](50) null,
	[Area] [nvarchar](50) null,
	[Person] [nvarchar](50) null,
	[Mobile] [nvarchar](50) null,
	[PCUrl] [nvarchar](200) null,
	[PCPort] [nvarchar](20) null,
	[Comment] [nvarchar](200) null,
	[WXSerUrl] [nvarchar](200) null,
	[Version] [nvarchar](50) null
)
