create table [Belrator_UserWeChat](
	[SysID] [nvarchar](50) null,
	[WeChatID] [nvarchar](100) null,
	[LoginID] [nvarchar](50) null,
	[Mobile] [nvarchar](50) null,
	[Person] [nvarchar](50) null,
	[State] [nvarchar](10) null,
	[Comment] [nvarchar](200) null,
	[Cfilldt] [datetime] null
)
