create table [Belrator_WXSend](
	[EditionName] [nvarchar](50) null,
	[RepeaterType] [nvarchar](50) null,
	[TimesValue] [nvarchar](50) null
)
