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
	[Address] [nvarchar](200) null,
	[NamePy] [nvarchar](100) null,
	[ARTotal] [decimal](18,4) null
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
	[obligate2] [nvarchar](100) null,
	[RetailPrice] [decimal](18,4) null,
	[Name] [nvarchar](100) null,
	[Typestandard] [nvarchar](100) null,
	[TypeClass] [nvarchar](100) null,
	[HasChild_] [int] null,
	[Num] [int] null,
	[TypeParID_] [nvarchar](50) null
)
GO
create table [KType](
	[KTypeID_] [nvarchar](50) not null,
	[ParID_] [nvarchar](50) null,
	[UserCode] [nvarchar](50) null,
	[FullName] [nvarchar](100) null,
	[Sonnum] [int] null,
	[Deleted] [int] null,
	[STypeID_] [nvarchar](50) null
)
GO
create table [AType](
	[ATypeID_] [nvarchar](50) not null,
	[ParID_] [nvarchar](50) null,
	[UserCode] [nvarchar](50) null,
	[FullName] [nvarchar](100) null,
	[Sonnum] [int] null,
	[Deleted] [int] null,
	[Total] [decimal](18,4) null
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
alter table [EType] add [DTypeID_] [nvarchar](50) null
GO
create table [VchTypes](
	[VchType] [int] not null,
	[VchName] [nvarchar](50) null,
	[StockMode] [int] not null,
	[CheckE] [nvarchar](50) null
)
GO
create table [BillIndex](
	[Vchcode] [int] identity(1,1) not null,
	[VchType] [int] not null,
	[Date_] [datetime] null,
	[Number] [nvarchar](50) null,
	[BTypeID_] [nvarchar](50) null,
	[ETypeID_] [nvarchar](50) null,
	[KTypeID_] [nvarchar](50) null,
	[KTypeID2_] [nvarchar](50) null,
	[DTypeID_] [nvarchar](50) null,
	[STypeID_] [nvarchar](50) null,
	[Qty] [decimal](18,4) null,
	[Total] [decimal](18,4) null,
	[Summary] [nvarchar](200) null,
	[BillImage] [nvarchar](max) null,
	[OldVchcode] [int] null,
	[CheckID] [int] null,
	[InputNo] [nvarchar](50) null,
	[CheckE] [nvarchar](50) null,
	[Checked] [int] not null default (0),
	[Draft] [int] not null default (1),
	[ARTotal] [decimal](18,4) null,
	[APTotal] [decimal](18,4) null,
	[InputNo1] [nvarchar](50) null,
	[InputNo2] [nvarchar](50) null,
	[InputNo3] [nvarchar](50) null,
	[InputNo4] [nvarchar](50) null,
	[SaveDate] [datetime] null
)
GO
create table [BillDetail](
	[Vchcode] [int] not null,
	[PTypeID_] [nvarchar](50) null,
	[KTypeID_] [nvarchar](50) null,
	[Qty] [decimal](18,4) null,
	[Price] [decimal](18,4) null,
	[Total] [decimal](18,4) null,
	[Comment] [nvarchar](200) null,
	[ATypeID_] [nvarchar](50) null,
	[DlyOrder] [int] identity(1,1) not null,
	[ColorID] [nvarchar](50) null,
	[SizeID] [nvarchar](50) null,
	[RetailPrice] [decimal](18,4) null,
	[TaxTotal] [decimal](18,4) null,
	[CostTotal] [decimal](18,4) null
)
GO
create table [sfVchOrderG](
	[Vchcode] [int] not null,
	[BillNumberID] [nvarchar](50) not null
)
GO
create table [BillCheck](
	[CheckID] [int] identity(1,1) not null,
	[Vchcode] [int] not null,
	[Date_] [datetime] null,
	[Number] [nvarchar](50) null,
	[BTypeID_] [nvarchar](50) null,
	[ETypeID_] [nvarchar](50) null,
	[KTypeID_] [nvarchar](50) null,
	[KTypeID2_] [nvarchar](50) null,
	[InputNo] [nvarchar](50) null,
	[DTypeID_] [nvarchar](50) null,
	[InputNo1] [nvarchar](50) null,
	[InputNo2] [nvarchar](50) null,
	[InputNo3] [nvarchar](50) null,
	[InputNo4] [nvarchar](50) null,
	[InputNo5] [nvarchar](50) null,
	[BranchId] [nvarchar](50) null,
	[BranchId2] [nvarchar](50) null,
	[Qty] [decimal](18,4) null,
	[Total] [decimal](18,4) null
)
GO
create table [Stock_HH](
	[KTypeID_] [nvarchar](50) not null,
	[PTypeID_] [nvarchar](50) not null,
	[Qty] [decimal](18,4) null,
	[ColorID] [nvarchar](50) null,
	[SizeID] [nvarchar](50) null,
	[AveTotal] [decimal](18,4) null,
	[RetailPrice] [decimal](18,4) null,
	[CargoID] [nvarchar](50) null
)
GO
create table [Cargo](
	[CargoID] [nvarchar](50) not null,
	[KTypeID_] [nvarchar](50) not null,
	[CargoName] [nvarchar](50) null
)
GO
create table [StockPD](
	[KTypeID_] [nvarchar](50) not null,
	[BeginDate] [datetime] not null,
	[EndDate] [datetime] null
)
GO
create table [OrderIndex](
	[Vchcode] [int] not null,
	[Number] [nvarchar](50) null,
	[Date_] [datetime] null,
	[VchType] [int] null,
	[BTypeID_] [nvarchar](50) null,
	[ETypeID_] [nvarchar](50) null,
	[InputNo] [nvarchar](50) null,
	[Total] [decimal](18,4) null,
	[KTypeID_] [nvarchar](50) null,
	[STypeID_] [nvarchar](50) null,
	[JHDate] [datetime] null
)
GO
create table [OrderDetail](
	[Vchcode] [int] not null,
	[PTypeID_] [nvarchar](50) not null,
	[ColorID] [nvarchar](50) null,
	[SizeID] [nvarchar](50) null,
	[Qty] [decimal](18,4) null,
	[ToQty] [decimal](18,4) null,
	[Total] [decimal](18,4) null
)
GO
create table [PTypeBarCode](
	[FullBarCode] [nvarchar](50) null,
	[PTypeID_] [nvarchar](50) not null,
	[UnitID_] [nvarchar](50) null,
	[ColorID] [nvarchar](50) null,
	[ColorName] [nvarchar](50) null,
	[ColorBar] [nvarchar](50) null,
	[SizeID] [nvarchar](50) null,
	[SizeName] [nvarchar](50) null,
	[SizeBar] [nvarchar](50) null,
	[SysRow] [nvarchar](50) null,
	[Comment] [nvarchar](200) null
)
GO
create table [VipCardInfo](
	[VipCardID] [nvarchar](50) not null,
	[VipCardNO] [nvarchar](50) null,
	[VipPerson] [nvarchar](50) null,
	[VipTypeID] [nvarchar](50) null,
	[SexType] [nvarchar](10) null,
	[VipBirthday] [nvarchar](20) null,
	[VipTel] [nvarchar](50) null,
	[VipAddress] [nvarchar](200) null,
	[PostCode] [nvarchar](20) null,
	[VipIDCard] [nvarchar](50) null,
	[Distribute] [nvarchar](50) null,
	[CreateDate] [nvarchar](20) null,
	[VipCardName] [nvarchar](50) null,
	[EndDate] [nvarchar](20) null,
	[NamePy] [nvarchar](50) null,
	[BTypeID] [nvarchar](50) null,
	[Comment] [nvarchar](200) null
)
GO
create table [DType](
	[DTypeID_] [nvarchar](50) not null,
	[ParID_] [nvarchar](50) null,
	[UserCode] [nvarchar](50) null,
	[FullName] [nvarchar](100) null,
	[Sonnum] [int] null,
	[Deleted] [int] null
)
GO
create table [Material](
	[PTypeID_] [nvarchar](50) not null,
	[BarCode] [nvarchar](50) null,
	[ColorID] [nvarchar](50) null,
	[SizeId] [nvarchar](50) null,
	[Qty] [decimal](18,4) null
)
GO
create table [Color](
	[ColorID] [nvarchar](50) not null,
	[ColorName] [nvarchar](50) null
)
GO
create table [Size](
	[SizeId] [nvarchar](50) not null,
	[SizeName] [nvarchar](50) null
)
GO
create table [SeedPTypeTemp](
	[PTypeID_] [nvarchar](50) not null,
	[UserID_] [nvarchar](50) null,
	[Date_] [datetime] null,
	[Qty] [decimal](18,4) null,
	[Total] [decimal](18,4) null,
	[PriceCost] [decimal](18,4) null
)
GO
create table [SLPTypeAndMeter](
	[PTypeID_] [nvarchar](50) not null,
	[MeterID_] [nvarchar](50) not null,
	[mLevel] [int] null,
	[Unit] [nvarchar](20) null,
	[Price] [decimal](18,4) null,
	[ScalePrice] [int] null
)
GO
create table [Meter](
	[MeterID_] [nvarchar](50) not null,
	[Name] [nvarchar](20) null,
	[Scale] [decimal](18,4) null
)
GO
create table [PTypeAndPType3](
	[PTypeID_] [nvarchar](50) not null,
	[TreeCode] [nvarchar](100) null
)
GO
create table [Store](
	[PTypeID_] [nvarchar](50) not null,
	[KTypeID_] [nvarchar](50) not null,
	[Date_] [datetime] null,
	[TWaterMode] [nvarchar](1) null,
	[Qty] [decimal](18,4) null,
	[Total] [decimal](18,4) null
)
GO
create table [PBegin](
	[PTypeID_] [nvarchar](50) not null,
	[MeterID_] [nvarchar](50) not null,
	[TDate] [datetime] null,
	[BPrice] [decimal](18,4) null,
	[BProcur] [decimal](18,4) null,
	[SBProcur] [decimal](18,4) null
)
