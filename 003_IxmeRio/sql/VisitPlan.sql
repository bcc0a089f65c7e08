create table [VisitPlan](
	[Num] [int] identity(1,1) not null,
	[status] [int] not null default (0)
)
