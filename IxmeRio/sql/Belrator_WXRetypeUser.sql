create table [Belrator_WXRetypeUser](
	[Sysid] [nvarchar](50) null,
	[RetypeID] [nvarchar](50) null,
	[WxUserID] [nvarchar](100) null,
	[TimesValue] [nvarchar](50) null,
	[Content] [nvarchar](500) null,
	[CStatus] [nvarchar](20) null
)
