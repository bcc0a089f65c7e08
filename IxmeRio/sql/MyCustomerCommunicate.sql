create table [MyCustomerCommunicate](
	[Num] [int] identity(1,1) not null,
	[BillNumberID] [nvarchar](50) null,
	[LoginID] [nvarchar](50) null,
	[LoginName] [nvarchar](50) null,
	[CustomID] [nvarchar](50) null,
	[CustomName] [nvarchar](100) null,
	[Person] [nvarchar](50) null,
	[BillDate] [datetime] null,
	[Content] [nvarchar](500) null
)
