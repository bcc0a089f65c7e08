create table [PtypeUnits](
	[PTypeID_] [nvarchar](50) not null,
	[UnitID_] [nvarchar](50) not null,
	[UnitName] [nvarchar](50) null,
	[UnitRate] [decimal](18, 4) null
)
