create table [belrator_userkaoqinloginid](
	[loginid] [nvarchar](50) not null,
	[loginname] [nvarchar](50) null,
	[xiwamaxtime] [datetime] null default (getdate())
)
