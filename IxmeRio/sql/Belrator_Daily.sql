create table [Belrator_Daily](
	[Nub] [int] identity(1,1) not null,
	[EmployeeID] [nvarchar](50) null,
	[EmployeeName] [nvarchar](50) null,
	[DepartmentID] [nvarchar](50) null,
	[DepartmentName] [nvarchar](50) null,
	[Theme] [nvarchar](200) null,
	[Time] [datetime] null,
	[PlanTime] [datetime] null,
	[Content] [nvarchar](max) null,
	[CustomerID] [nvarchar](50) null,
	[CustomerName] [nvarchar](100) null,
	[obligate] [nvarchar](50) null,
	[obligate1] [nvarchar](50) null,
	[obligate2] [nvarchar](50) null,
	[obligate3] [nvarchar](50) null,
	[obligate4] [nvarchar](50) null
)
