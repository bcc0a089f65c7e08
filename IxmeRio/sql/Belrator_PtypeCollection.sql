create table [Belrator_PtypeCollection](
	[Nub] [int] identity(1,1) not null,
	[LoginId] [nvarchar](50) null,
	[Ptypeid_] [nvarchar](50) null,
	[Createdate] [datetime] null,
	[PtypeType] [nvarchar](50) null
)
