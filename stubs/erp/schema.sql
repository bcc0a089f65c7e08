-- Stand-in for the accounting database's own tables that the program reads beside its own:
-- only the tables and columns that the code names. Run through the SQL Server stand-in.
create table [Customer](
	[BTypeCode] [nvarchar](30) not null,
	[BTypeName] [nvarchar](100) null,
	[Person] [nvarchar](30) null,
	[Tel] [nvarchar](30) null,
	[MoPhone] [nvarchar](30) null,
	[Address] [nvarchar](200) null,
	[Longitude] [nvarchar](20) null,
	[Latitude] [nvarchar](20) null
)
GO
create table [BTypeType](
	[BTypeCode] [nvarchar](30) not null,
	[BTypeType] [nvarchar](30) not null
)
GO
create table [BType](
	[BTypeID_] [nvarchar](50) not null,
	[ParID_] [nvarchar](50) null,
	[UserCode] [nvarchar](50) null,
	[FullName] [nvarchar](100) null,
	[Sonnum] [int] null,
	[Deleted] [int] null,
	[Area] [nvarchar](50) null,
	[CusTypeId] [nvarchar](50) null,
	[Person] [nvarchar](50) null,
	[Tel] [nvarchar](50) null,
	[Address] [nvarchar](200) null
)
GO
create table [PType](
	[PTypeID_] [nvarchar](50) not null,
	[ParID_] [nvarchar](50) null,
	[UserCode] [nvarchar](50) null,
	[FullName] [nvarchar](100) null,
	[PTypeName] [nvarchar](100) null,
	[Unit] [nvarchar](20) null,
	[Property] [nvarchar](20) null,
	[Sonnum] [int] null,
	[Deleted] [int] null,
	[STypeID_] [nvarchar](50) null,
	[Leveal] [int] null,
	[Soncount] [int] null,
	[BarCode] [nvarchar](50) null,
	[Standard] [nvarchar](100) null,
	[Type] [nvarchar](100) null,
	[Area] [nvarchar](100) null,
	[NamePy] [nvarchar](100) null,
	[Unit1] [nvarchar](20) null,
	[ColorIdList] [nvarchar](200) null,
	[SizeIdList] [nvarchar](200) null,
	[UseLifeDay] [nvarchar](20) null,
	[PerMitNo] [nvarchar](50) null,
	[Comment] [nvarchar](200) null,
	[obligate] [nvarchar](100) null,
	[obligate1] [nvarchar](100) null,
	[obligate2] [nvarchar](100) null
)
GO
create table [KType](
	[KTypeID_] [nvarchar](50) not null,
	[ParID_] [nvarchar](50) null,
	[UserCode] [nvarchar](50) null,
	[FullName] [nvarchar](100) null,
	[Sonnum] [int] null,
	[Deleted] [int] null
)
GO
create table [AType](
	[ATypeID_] [nvarchar](50) not null,
	[ParID_] [nvarchar](50) null,
	[UserCode] [nvarchar](50) null,
	[FullName] [nvarchar](100) null,
	[Sonnum] [int] null,
	[Deleted] [int] null
)
GO
create table [EType](
	[ETypeID_] [nvarchar](50) not null,
	[ParID_] [nvarchar](50) null,
	[UserCode] [nvarchar](50) null,
	[FullName] [nvarchar](100) null,
	[Sonnum] [int] null,
	[Deleted] [int] null
)
GO
create table [SType](
	[STypeID_] [nvarchar](50) not null,
	[ParID_] [nvarchar](50) null,
	[UserCode] [nvarchar](50) null,
	[FullName] [nvarchar](100) null,
	[Sonnum] [int] null,
	[Deleted] [int] null
)
GO
create table [VchType](
	[Vchtype] [int] not null,
	[VchName] [nvarchar](50) null,
	[CheckE] [nvarchar](50) null
)
GO
create table [BillIndex](
	[Vchcode] [int] not null,
	[Number] [nvarchar](50) null,
	[Date] [datetime] null,
	[Vchtype] [int] null,
	[btypeid] [nvarchar](50) null,
	[etypeid] [nvarchar](50) null,
	[InputNo] [nvarchar](50) null,
	[Total] [decimal](18,4) null,
	[CheckE] [nvarchar](50) null,
	[Checked] [int] null
)
GO
create table [OrderIndex](
	[Vchcode] [int] not null,
	[Number] [nvarchar](50) null,
	[Date] [datetime] null,
	[Vchtype] [int] null,
	[btypeid] [nvarchar](50) null,
	[etypeid] [nvarchar](50) null,
	[InputNo] [nvarchar](50) null,
	[Total] [decimal](18,4) null
)
