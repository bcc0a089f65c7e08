create table [VisitPlan](
	[Num] [int] identity(1,1) not null,
	[status] [int] not null default (0),
	[BillNumberID] [nvarchar](50) null,
	[BTypeID] [nvarchar](50) null,
	[BillDate] [datetime] null,
	[LoginID] [nvarchar](50) null,
	[LoginName] [nvarchar](50) null,
	[Name] [nvarchar](100) null,
	[Comment] [nvarchar](200) null,
	[LodeId] [int] null,
	[Sort] [int] null
)
