create table [Belrator_SignCount](
	[Nub] [int] identity(1,1) not null,
	[EmployeeID] [nvarchar](50) not null,
	[EmployeeName] [nvarchar](50) null,
	[DepartmentID] [nvarchar](50) null,
	[DepartmentName] [nvarchar](50) null,
	[Time] [datetime] null,
	[Comment] [nvarchar](200) null,
	[obligate] [nvarchar](200) null,
	[obligate1] [nvarchar](200) null,
	[obligate2] [nvarchar](200) null,
	[obligate3] [nvarchar](200) null,
	[obligate4] [nvarchar](200) null,
	[obligate5] [nvarchar](200) null,
	[obligate6] [nvarchar](200) null,
	[xiwamaxtime] [datetime] null default (getdate())
)
