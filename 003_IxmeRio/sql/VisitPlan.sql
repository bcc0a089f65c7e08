create table [VisitPlan](
	[Num] [int] identity(1,1) not null,
	[status] [int] not null default (0),
	[BillNumberID] [nvarchar](50) null,
	[BTypeID] [nvarchar](50) null
)
