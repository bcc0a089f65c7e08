create table [belrator_userkaoqinset](
	[Num] [int] identity(1,1) not null,
	[KaoqinWeeks] [nvarchar](50) null,
	[KaoqinBeginTime] [nvarchar](10) null,
	[KaoqinEndTime] [nvarchar](10) null,
	[KaoqinLAteTime] [nvarchar](10) null,
	[KaoqinLAteTime2] [nvarchar](10) null,
	[KaoqinoverTime] [nvarchar](10) null,
	[KaoqinoverTime2] [nvarchar](10) null,
	[Kaoqincompanyaddress] [nvarchar](200) null,
	[Kaoqinrange] [nvarchar](20) null,
	[ifPhoto] [nvarchar](1) null,
	[Longitude] [nvarchar](20) null,
	[Latitude] [nvarchar](20) null,
	[xiwamaxtime] [datetime] null default (getdate())
)
