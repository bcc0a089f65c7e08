-- A little sample data for the accounting database stand-in (schema.sql).
insert into Customer(BTypeCode,BTypeName,Person,Tel,MoPhone,Address,Longitude,Latitude) values
('C001',N'东方商行',N'王一','010-1111','13800000001',N'一号路','116.30','39.90'),
('C002',N'南山超市',N'李二','010-2222','13800000002',N'二号路','116.31','39.91'),
('C003',N'西城便利',N'张三','010-3333','13800000003',N'三号路','116.32','39.92'),
('C004','',N'赵四','010-4444','13800000004',N'四号路','116.33','39.93')
GO
insert into BTypeType(BTypeCode,BTypeType) values ('C001','A'),('C002','B'),('C003','A')
GO
insert into BType(BTypeID_,ParID_,UserCode,FullName,Sonnum,Deleted) values
('00001','00000','C001',N'东方商行',0,0),('00002','00000','C002',N'南山超市',0,0)
GO
insert into PType(PTypeID_,ParID_,UserCode,FullName,PTypeName,Unit,Property,Sonnum,Deleted) values
('00001','00000','P001',N'手机A',N'手机A',N'台','',0,0),('00002','00000','P002',N'手机B',N'手机B',N'台','',0,0)
GO
insert into KType(KTypeID_,ParID_,UserCode,FullName,Sonnum,Deleted) values ('00001','00000','K001',N'总仓',0,0)
GO
insert into AType(ATypeID_,ParID_,UserCode,FullName,Sonnum,Deleted) values ('00001','00000','A001',N'现金',0,0)
GO
insert into EType(ETypeID_,ParID_,UserCode,FullName,Sonnum,Deleted) values
('00001','00000','E001',N'业务员一',0,0),('00002','00000','E002',N'业务员二',0,0)
GO
insert into SType(STypeID_,ParID_,UserCode,FullName,Sonnum,Deleted) values
('00001','00000','S01',N'华北区',1,0),('0000100001','00001','S0101',N'北京店',0,0),('0000100002','00001','S0102',N'天津店',0,0)
GO
update EType set DTypeID_='00001' where ETypeID_='00001'
GO
insert into VchTypes(VchType,VchName,StockMode,CheckE) values (4,N'销售单',-1,''),(6,N'销售退货单',1,''),(13,N'采购单',1,''),(41,N'调拨单',1,''),
(8,N'销售订单',0,''),(11,N'销售单',-1,'00002')
GO
insert into BillIndex(VchType,Date_,Number,BTypeID_,ETypeID_,InputNo,Total,CheckE,Checked,Draft) values
(11,'2024-05-01','XS-001','00001','00001','00001',100,'00002',1,0),(11,'2024-05-02','XS-002','00002','00001','00001',50,'00002',0,0),
(6,'2024-05-03','JH-001','00001','00002','00002',80,'',0,0)
GO
insert into OrderIndex(Vchcode,Number,Date_,VchType,BTypeID_,ETypeID_,InputNo,Total) values (1,'DD-001','2024-05-04',8,'00001','00001','00002',30)
GO
insert into Stock_HH(KTypeID_,PTypeID_,Qty) values ('00001','00001',100)
GO
insert into Cargo(CargoID,KTypeID_) values ('A-01','00001')
GO
insert into StockPD(KTypeID_,BeginDate,EndDate) values ('00001','2024-03-01 08:00:00','2024-03-01 18:00:00')
GO
insert into DType(DTypeID_,ParID_,UserCode,FullName,Sonnum,Deleted) values ('00001','00000','D01',N'销售部',0,0),('00002','00000','D02',N'财务部',0,0)
GO
update PType set RetailPrice=120 where PTypeID_='00001'
GO
update KType set STypeID_='0000100001'
GO
update Stock_HH set ColorID='01',SizeID='01',AveTotal=8000,RetailPrice=120,CargoID='A-01'
GO
update Cargo set CargoName=N'一号位'
GO
update AType set Total=5000
GO
update BillIndex set ARTotal=Total where VchType=11
GO
update BillIndex set ARTotal=-Total where VchType=6
GO
insert into Color(ColorID,ColorName) values ('01',N'黑'),('02',N'白')
GO
insert into Size(SizeId,SizeName) values ('01','S'),('02','M')
GO
insert into Material(PTypeID_,BarCode,ColorID,SizeId,Qty) values ('00001','6900001','01','01',100)
GO
update PType set Name=FullName,Typestandard=N'标准',TypeClass=N'智能机',HasChild_=0,Num=Sonnum,Type=N'商品'
GO
insert into Meter(MeterID_,Name,Scale) values ('01',N'台',1)
GO
insert into SLPTypeAndMeter(PTypeID_,MeterID_,mLevel,Unit,Price,ScalePrice) values ('00001','01',1,N'台',100,2),('00002','01',1,N'台',200,2)
GO
insert into PTypeAndPType3(PTypeID_,TreeCode) values ('00001','0101'),('00002','0201')
GO
insert into SeedPTypeTemp(PTypeID_,UserID_,Date_,Qty,Total,PriceCost) values ('00001','00001','2024-05-01',2,200,80),
('00001','00002','2024-06-01',1,100,80),('00002','00001','2024-05-02',3,600.005,150)
GO
insert into Store(PTypeID_,KTypeID_,Date_,TWaterMode,Qty,Total) values ('00001','00001','2024-05-01','+',10,1000),
('00001','00001','2024-06-01','+',4,400),('00002','00001','2024-05-01','+',5,1000),('00001','00002','2024-05-01','+',7,700),('00001','00001','2024-05-03','-',2,200)
GO
insert into PBegin(PTypeID_,MeterID_,TDate,BPrice,BProcur,SBProcur) values ('00001','01','2024-01-01',80,10,10),('00002','01','2024-01-01',150,5,5)
GO
insert into Color(ColorID,ColorName) values ('R',N'红'),('B',N'黑')
GO
insert into Size(SizeId,SizeName) values ('M','M'),('L','L')
