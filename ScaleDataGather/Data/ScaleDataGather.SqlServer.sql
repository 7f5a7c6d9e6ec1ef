-- ScaleDataGather SQL Server database (DataBaseType ScaleDataGather.DAL): the tables, the view V_Forms, the stored
-- procedures the ScaleDataGather.DAL classes call, and the rows the program expects to find (as in ScaleDataGather.sql).
-- Run it once in an empty database (SQL Server 2012 or later; sqlcmd or SSMS), then point App.config at it (README).

CREATE TABLE brareto_User (ID int IDENTITY PRIMARY KEY, UserName varchar(50) NOT NULL UNIQUE, uPwd varchar(250), RegDate datetime, LastLogin datetime, IsLogin bit NOT NULL DEFAULT 0)
CREATE TABLE brareto_Popedom (PopedomID int IDENTITY PRIMARY KEY, PopedomDesc varchar(100), CreateDate datetime)
CREATE TABLE brareto_UserPower (ID int IDENTITY PRIMARY KEY, UserName varchar(50), PopedomID int, UpdateTime datetime, IsActive bit NOT NULL DEFAULT 0)
CREATE TABLE brareto_BasicSettings (ID int IDENTITY PRIMARY KEY, Company varchar(500), Alarm bit NOT NULL DEFAULT 0, LingPath varchar(500), HighValue varchar(25), LowValue varchar(25),
    scaleUnitID int, FormBottom varchar(200), FormBanner varchar(200), Username varchar(50), templates_id int)
CREATE TABLE brareto_GoodsSort (SortID int IDENTITY PRIMARY KEY, SortDesc varchar(500), IsActive bit NOT NULL DEFAULT 0, CreateDate datetime)
CREATE TABLE brareto_Goods (GoodsID int IDENTITY PRIMARY KEY, SortID int, Material varchar(100), GoodsDesc varchar(250), IsActive bit NOT NULL DEFAULT 0, CreateDate datetime)
CREATE TABLE brareto_SupplierSort (SortID int IDENTITY PRIMARY KEY, SortDesc varchar(100), IsActive bit NOT NULL DEFAULT 0, CreateDate datetime)
CREATE TABLE brareto_Supplier (SupplierID int IDENTITY PRIMARY KEY, SortID int, Supplier varchar(100), LinkMan varchar(100), Address varchar(500), Tel varchar(50), IsActive bit NOT NULL DEFAULT 0)
CREATE TABLE brareto_MeterType (MeterTypeID int IDENTITY PRIMARY KEY, MeterTypeDesc varchar(50), CreateDate datetime)
CREATE TABLE brareto_Meter (MeterID int IDENTITY PRIMARY KEY, MeterTypeID int, MeterModel varchar(200), Port varchar(50), Baudrate int, StopBit int, Parity varchar(50), DataBit int,
    ImagePath varchar(500), UpdateTime datetime)
CREATE TABLE brareto_Sacle_Unit (UnitID int IDENTITY PRIMARY KEY, UnitDesc varchar(50), CreateDate datetime)
CREATE TABLE brareto_InterfaceSetting (ID int IDENTITY PRIMARY KEY, OldDesc varchar(50), NewDesc varchar(50), UpdateTime datetime)
CREATE TABLE brareto_templates (id int IDENTITY PRIMARY KEY, tmpName varchar(100), sizeX int, sizeY int, barCodeSizeX int, barCodeSizeY int, barCodePostionX int, barCodePostionY int,
    BarCodePostion int, HasBarCodeTitle bit NOT NULL DEFAULT 0, BarCodeType varchar(50), cutline image, IsHiddenBarCode int)
CREATE TABLE brareto_Lable (id int IDENTITY PRIMARY KEY, t_id int, lableX int, lableY int, fontFamily varchar(200), underline bit NOT NULL DEFAULT 0, strikeout bit NOT NULL DEFAULT 0,
    bold bit NOT NULL DEFAULT 0, italic bit NOT NULL DEFAULT 0, fontSize decimal(18,2), mapping varchar(50))
CREATE TABLE brareto_Forms (ID int IDENTITY PRIMARY KEY, FormID varchar(15), MeterID int, SortID int, GoodsID int, UserName varchar(50), WeightID int, Gross varchar(255), Tare varchar(255),
    Suttle varchar(255), Unit varchar(255), UnitWeight varchar(255), Price decimal(18,4), TotalValue decimal(18,4), Amount decimal(18,4), recTypeID bit NOT NULL DEFAULT 0,
    CreateTime datetime, isactive bit NOT NULL DEFAULT 0, SupplierID int)
CREATE TABLE brareto_serial_number (NoID int IDENTITY PRIMARY KEY, SecialNO varchar(255), MAC varchar(255), IsActive bit NOT NULL DEFAULT 0, CreateDate datetime, RegDate datetime, EndDate datetime)
GO
-- The slips with goods and supplier names, paged by SP_ViewPage for reportFrm (BLL brareto_Forms.GetList).
CREATE VIEW V_Forms AS
SELECT A.ID, A.FormID, B.GoodsDesc, B.Material, A.Unit, A.Gross, A.Suttle, A.Tare, A.Amount, A.UnitWeight, A.TotalValue, A.Price, D.Supplier, A.UserName, A.CreateTime, A.isactive
FROM brareto_Forms AS A LEFT OUTER JOIN brareto_Goods AS B ON A.GoodsID = B.GoodsID LEFT OUTER JOIN brareto_Supplier AS D ON A.SupplierID = D.SupplierID
GO
-- One page of @FieldList from @TableName; both OUTPUT totals are filled. @Order carries its own direction.
CREATE PROCEDURE SP_ViewPage @TableName varchar(255), @FieldList varchar(255), @PrimaryKey varchar(255), @Where varchar(1000), @Order varchar(255), @SortType int,
    @RecorderCount int, @PageSize int, @PageIndex int, @TotalCount int OUTPUT, @TotalPageCount int OUTPUT AS
SET NOCOUNT ON
DECLARE @sql nvarchar(4000), @skip int
IF ISNULL(@Where, '') = '' SET @Where = '1=1'
IF ISNULL(@Order, '') = '' SET @Order = @PrimaryKey + ' desc'
IF CHARINDEX(@PrimaryKey, @Order) = 0 SET @Order = @Order + ', ' + @PrimaryKey
SET @sql = N'SELECT @n = COUNT(*) FROM ' + @TableName + N' WHERE ' + @Where
EXEC sp_executesql @sql, N'@n int OUTPUT', @n = @TotalCount OUTPUT
SET @TotalPageCount = (@TotalCount + @PageSize - 1) / @PageSize
IF @PageIndex > @TotalPageCount SET @PageIndex = @TotalPageCount
IF @PageIndex < 1 SET @PageIndex = 1
SET @skip = (@PageIndex - 1) * @PageSize
SET @sql = N'SELECT ' + @FieldList + N' FROM ' + @TableName + N' WHERE ' + @Where + N' ORDER BY ' + @Order + N' OFFSET @skip ROWS FETCH NEXT @size ROWS ONLY'
EXEC sp_executesql @sql, N'@skip int, @size int', @skip, @PageSize
GO
-- Reports: the active slips of one kind (WeightID 2 weighing, 1 counting, 3 pricing) in [@BeginTime, @endTime];
-- @Type 1 by goods (@ID = GoodsID), 2 by supplier (@ID = SupplierID), @ID 0 all; sorted by the group column, as ExcelHelper subtotals.
CREATE PROCEDURE SP_brareto_ReportWeighting @Type int, @ID int, @BeginTime datetime, @endTime datetime AS
SELECT A.FormID, B.GoodsDesc, B.Material, A.Gross, A.Suttle, A.Tare, A.Unit, D.Supplier, A.CreateTime
FROM brareto_Forms AS A LEFT OUTER JOIN brareto_Goods AS B ON A.GoodsID = B.GoodsID LEFT OUTER JOIN brareto_Supplier AS D ON A.SupplierID = D.SupplierID
WHERE A.WeightID = 2 AND A.isactive = 1 AND A.CreateTime >= @BeginTime AND A.CreateTime <= @endTime
    AND (@ID = 0 OR (@Type = 2 AND A.SupplierID = @ID) OR (@Type <> 2 AND A.GoodsID = @ID))
ORDER BY CASE WHEN @Type = 2 THEN D.Supplier ELSE B.Material END, A.CreateTime
GO
CREATE PROCEDURE SP_brareto_ReportCounting @Type int, @ID int, @BeginTime datetime, @endTime datetime AS
SELECT A.FormID, B.GoodsDesc, B.Material, A.Amount, A.Gross, A.Suttle, A.UnitWeight, A.Unit, D.Supplier, A.CreateTime
FROM brareto_Forms AS A LEFT OUTER JOIN brareto_Goods AS B ON A.GoodsID = B.GoodsID LEFT OUTER JOIN brareto_Supplier AS D ON A.SupplierID = D.SupplierID
WHERE A.WeightID = 1 AND A.isactive = 1 AND A.CreateTime >= @BeginTime AND A.CreateTime <= @endTime
    AND (@ID = 0 OR (@Type = 2 AND A.SupplierID = @ID) OR (@Type <> 2 AND A.GoodsID = @ID))
ORDER BY CASE WHEN @Type = 2 THEN D.Supplier ELSE B.Material END, A.CreateTime
GO
CREATE PROCEDURE SP_brareto_ReportPriceing @Type int, @ID int, @BeginTime datetime, @endTime datetime AS
SELECT A.FormID, B.GoodsDesc, B.Material, A.TotalValue, A.Suttle, A.Price, A.Unit, D.Supplier, A.CreateTime
FROM brareto_Forms AS A LEFT OUTER JOIN brareto_Goods AS B ON A.GoodsID = B.GoodsID LEFT OUTER JOIN brareto_Supplier AS D ON A.SupplierID = D.SupplierID
WHERE A.WeightID = 3 AND A.isactive = 1 AND A.CreateTime >= @BeginTime AND A.CreateTime <= @endTime
    AND (@ID = 0 OR (@Type = 2 AND A.SupplierID = @ID) OR (@Type <> 2 AND A.GoodsID = @ID))
ORDER BY CASE WHEN @Type = 2 THEN D.Supplier ELSE B.Material END, A.CreateTime
GO
-- Exists RETURNs 1 or 0; ADD sets the new identity in its OUTPUT parameter; GetModel returns the row.
CREATE PROCEDURE SP_brareto_BasicSettings_Exists @ID int AS
IF EXISTS (SELECT 1 FROM brareto_BasicSettings WHERE ID = @ID) RETURN 1
RETURN 0
GO
CREATE PROCEDURE SP_brareto_BasicSettings_ADD @ID int OUTPUT, @Company varchar(500), @Alarm bit, @LingPath varchar(500), @HighValue varchar(25), @LowValue varchar(25), @scaleUnitID int, @FormBottom varchar(200), @FormBanner varchar(200), @Username varchar(50), @templates_id int AS
INSERT INTO brareto_BasicSettings (Company, Alarm, LingPath, HighValue, LowValue, scaleUnitID, FormBottom, FormBanner, Username, templates_id) VALUES (@Company, @Alarm, @LingPath, @HighValue, @LowValue, @scaleUnitID, @FormBottom, @FormBanner, @Username, @templates_id)
SET @ID = SCOPE_IDENTITY()
GO
CREATE PROCEDURE SP_brareto_BasicSettings_Update @ID int, @Company varchar(500), @Alarm bit, @LingPath varchar(500), @HighValue varchar(25), @LowValue varchar(25), @scaleUnitID int, @FormBottom varchar(200), @FormBanner varchar(200), @Username varchar(50), @templates_id int AS
UPDATE brareto_BasicSettings SET Company = @Company, Alarm = @Alarm, LingPath = @LingPath, HighValue = @HighValue, LowValue = @LowValue, scaleUnitID = @scaleUnitID, FormBottom = @FormBottom, FormBanner = @FormBanner, Username = @Username, templates_id = @templates_id WHERE ID = @ID
GO
CREATE PROCEDURE SP_brareto_BasicSettings_Delete @ID int AS
DELETE FROM brareto_BasicSettings WHERE ID = @ID
GO
CREATE PROCEDURE SP_brareto_BasicSettings_GetModel @ID int AS
SELECT * FROM brareto_BasicSettings WHERE ID = @ID
GO
CREATE PROCEDURE SP_brareto_BasicSettings_GetModelByUserName @username varchar(50) AS
SELECT * FROM brareto_BasicSettings WHERE Username = @username
GO
CREATE PROCEDURE SP_brareto_Forms_Exists @FormID varchar(15), @ID int AS
IF EXISTS (SELECT 1 FROM brareto_Forms WHERE FormID = @FormID AND ID = @ID) RETURN 1
RETURN 0
GO
CREATE PROCEDURE SP_brareto_Forms_HasCount @UserName varchar(50) AS
RETURN (SELECT COUNT(*) FROM brareto_Forms WHERE UserName = @UserName)
GO
-- A new slip gets its 15-character FormID: the date (yyyyMMdd) and the ID in 7 digits.
CREATE PROCEDURE SP_brareto_Forms_ADD @ID int OUTPUT, @MeterID int, @SortID int, @GoodsID int, @UserName varchar(50), @WeightID int, @Gross varchar(255), @Tare varchar(255),
    @Suttle varchar(255), @Unit varchar(255), @Price decimal(18,4), @TotalValue decimal(18,4), @Amount decimal(18,4), @recTypeID bit, @CreateTime datetime, @isactive bit,
    @SupplierID int, @UnitWeight varchar(255) AS
INSERT INTO brareto_Forms (MeterID, SortID, GoodsID, UserName, WeightID, Gross, Tare, Suttle, Unit, Price, TotalValue, Amount, recTypeID, CreateTime, isactive, SupplierID, UnitWeight)
VALUES (@MeterID, @SortID, @GoodsID, @UserName, @WeightID, @Gross, @Tare, @Suttle, @Unit, @Price, @TotalValue, @Amount, @recTypeID, @CreateTime, @isactive, @SupplierID, @UnitWeight)
SET @ID = SCOPE_IDENTITY()
UPDATE brareto_Forms SET FormID = FORMAT(ISNULL(@CreateTime, GETDATE()), 'yyyyMMdd') + FORMAT(@ID, '0000000') WHERE ID = @ID
GO
CREATE PROCEDURE SP_brareto_Forms_Update @ID int, @MeterID int, @SortID int, @GoodsID int, @UserName varchar(50), @WeightID int, @Gross varchar(255), @Tare varchar(255), @Suttle varchar(255), @Unit varchar(255), @Price decimal(18,4), @TotalValue decimal(18,4), @Amount decimal(18,4), @recTypeID bit, @CreateTime datetime, @isactive bit, @SupplierID int, @UnitWeight varchar(255) AS
UPDATE brareto_Forms SET MeterID = @MeterID, SortID = @SortID, GoodsID = @GoodsID, UserName = @UserName, WeightID = @WeightID, Gross = @Gross, Tare = @Tare, Suttle = @Suttle, Unit = @Unit, Price = @Price, TotalValue = @TotalValue, Amount = @Amount, recTypeID = @recTypeID, CreateTime = @CreateTime, isactive = @isactive, SupplierID = @SupplierID, UnitWeight = @UnitWeight WHERE ID = @ID
GO
CREATE PROCEDURE SP_brareto_Forms_Active @isactive bit, @ID int, @FormID varchar(15) AS
UPDATE brareto_Forms SET isactive = @isactive WHERE ID = @ID AND FormID = @FormID
GO
CREATE PROCEDURE SP_brareto_Forms_Delete @FormID varchar(15), @ID int AS
DELETE FROM brareto_Forms WHERE FormID = @FormID AND ID = @ID
GO
CREATE PROCEDURE SP_brareto_Forms_GetModel @FormID varchar(15), @ID int AS
SELECT * FROM brareto_Forms WHERE FormID = @FormID AND ID = @ID
GO
CREATE PROCEDURE SP_brareto_Forms_GetModelByFormID @FormID varchar(15) AS
SELECT * FROM brareto_Forms WHERE FormID = @FormID
GO
CREATE PROCEDURE SP_brareto_Forms_GetModelByID @ID int AS
SELECT * FROM brareto_Forms WHERE ID = @ID
GO
CREATE PROCEDURE SP_brareto_Goods_Exists @GoodsID int AS
IF EXISTS (SELECT 1 FROM brareto_Goods WHERE GoodsID = @GoodsID) RETURN 1
RETURN 0
GO
CREATE PROCEDURE SP_brareto_Goods_MaterialExists @Material varchar(100) AS
IF EXISTS (SELECT 1 FROM brareto_Goods WHERE Material = @Material AND IsActive = 1) RETURN 1
RETURN 0
GO
CREATE PROCEDURE SP_brareto_Goods_ADD @GoodsID int OUTPUT, @SortID int, @Material varchar(100), @GoodsDesc varchar(250), @IsActive bit AS
INSERT INTO brareto_Goods (SortID, Material, GoodsDesc, IsActive, CreateDate) VALUES (@SortID, @Material, @GoodsDesc, @IsActive, GETDATE())
SET @GoodsID = SCOPE_IDENTITY()
GO
CREATE PROCEDURE SP_brareto_Goods_Update @GoodsID int, @SortID int, @Material varchar(100), @GoodsDesc varchar(250), @IsActive bit, @CreateDate datetime AS
UPDATE brareto_Goods SET SortID = @SortID, Material = @Material, GoodsDesc = @GoodsDesc, IsActive = @IsActive, CreateDate = @CreateDate WHERE GoodsID = @GoodsID
GO
CREATE PROCEDURE SP_brareto_Goods_Delete @GoodsID int AS
DELETE FROM brareto_Goods WHERE GoodsID = @GoodsID
GO
CREATE PROCEDURE SP_brareto_Goods_GetModel @GoodsID int AS
SELECT * FROM brareto_Goods WHERE GoodsID = @GoodsID
GO
CREATE PROCEDURE SP_brareto_GoodsSort_Exists @SortID int AS
IF EXISTS (SELECT 1 FROM brareto_GoodsSort WHERE SortID = @SortID) RETURN 1
RETURN 0
GO
CREATE PROCEDURE SP_brareto_GoodsSort_ADD @SortID int OUTPUT, @SortDesc varchar(500), @IsActive bit AS
INSERT INTO brareto_GoodsSort (SortDesc, IsActive, CreateDate) VALUES (@SortDesc, @IsActive, GETDATE())
SET @SortID = SCOPE_IDENTITY()
GO
CREATE PROCEDURE SP_brareto_GoodsSort_Update @SortID int, @SortDesc varchar(500), @IsActive bit, @CreateDate datetime AS
UPDATE brareto_GoodsSort SET SortDesc = @SortDesc, IsActive = @IsActive, CreateDate = @CreateDate WHERE SortID = @SortID
GO
CREATE PROCEDURE SP_brareto_GoodsSort_Delete @SortID int AS
DELETE FROM brareto_GoodsSort WHERE SortID = @SortID
GO
CREATE PROCEDURE SP_brareto_GoodsSort_GetModel @SortID int AS
SELECT * FROM brareto_GoodsSort WHERE SortID = @SortID
GO
CREATE PROCEDURE SP_brareto_InterfaceSetting_Exists @ID int AS
IF EXISTS (SELECT 1 FROM brareto_InterfaceSetting WHERE ID = @ID) RETURN 1
RETURN 0
GO
CREATE PROCEDURE SP_brareto_InterfaceSetting_ADD @ID int OUTPUT, @OldDesc varchar(50), @NewDesc varchar(50) AS
INSERT INTO brareto_InterfaceSetting (OldDesc, NewDesc, UpdateTime) VALUES (@OldDesc, @NewDesc, GETDATE())
SET @ID = SCOPE_IDENTITY()
GO
CREATE PROCEDURE SP_brareto_InterfaceSetting_Update @ID int, @OldDesc varchar(50), @NewDesc varchar(50) AS
UPDATE brareto_InterfaceSetting SET OldDesc = @OldDesc, NewDesc = @NewDesc, UpdateTime = GETDATE() WHERE ID = @ID
GO
CREATE PROCEDURE SP_brareto_InterfaceSetting_Delete @ID int AS
DELETE FROM brareto_InterfaceSetting WHERE ID = @ID
GO
CREATE PROCEDURE SP_brareto_InterfaceSetting_GetModel @ID int AS
SELECT * FROM brareto_InterfaceSetting WHERE ID = @ID
GO
CREATE PROCEDURE SP_brareto_Lable_ADD @id int OUTPUT, @t_id int, @lableX int, @lableY int, @fontFamily varchar(200), @underline bit, @strikeout bit, @bold bit, @italic bit, @fontSize decimal(18,2), @mapping varchar(50) AS
INSERT INTO brareto_Lable (t_id, lableX, lableY, fontFamily, underline, strikeout, bold, italic, fontSize, mapping) VALUES (@t_id, @lableX, @lableY, @fontFamily, @underline, @strikeout, @bold, @italic, @fontSize, @mapping)
SET @id = SCOPE_IDENTITY()
GO
CREATE PROCEDURE SP_brareto_Lable_DeleteByTemplatesID @id int AS
DELETE FROM brareto_Lable WHERE t_id = @id
GO
CREATE PROCEDURE SP_brareto_Lable_GetModel @id int AS
SELECT * FROM brareto_Lable WHERE id = @id
GO
CREATE PROCEDURE SP_brareto_Meter_Exists @MeterID int AS
IF EXISTS (SELECT 1 FROM brareto_Meter WHERE MeterID = @MeterID) RETURN 1
RETURN 0
GO
CREATE PROCEDURE SP_brareto_Meter_ADD @MeterID int OUTPUT, @MeterTypeID int, @MeterModel varchar(200), @Port varchar(50), @Baudrate int, @StopBit int, @Parity varchar(50), @DataBit int, @ImagePath varchar(500), @UpdateTime datetime AS
INSERT INTO brareto_Meter (MeterTypeID, MeterModel, Port, Baudrate, StopBit, Parity, DataBit, ImagePath, UpdateTime) VALUES (@MeterTypeID, @MeterModel, @Port, @Baudrate, @StopBit, @Parity, @DataBit, @ImagePath, @UpdateTime)
SET @MeterID = SCOPE_IDENTITY()
GO
CREATE PROCEDURE SP_brareto_Meter_Update @MeterID int, @MeterTypeID int, @MeterModel varchar(200), @Port varchar(50), @Baudrate int, @StopBit int, @Parity varchar(50), @DataBit int, @ImagePath varchar(500), @UpdateTime datetime AS
UPDATE brareto_Meter SET MeterTypeID = @MeterTypeID, MeterModel = @MeterModel, Port = @Port, Baudrate = @Baudrate, StopBit = @StopBit, Parity = @Parity, DataBit = @DataBit, ImagePath = @ImagePath, UpdateTime = @UpdateTime WHERE MeterID = @MeterID
GO
CREATE PROCEDURE SP_brareto_Meter_Delete @MeterID int AS
DELETE FROM brareto_Meter WHERE MeterID = @MeterID
GO
CREATE PROCEDURE SP_brareto_Meter_GetModel @MeterID int AS
SELECT * FROM brareto_Meter WHERE MeterID = @MeterID
GO
CREATE PROCEDURE SP_brareto_MeterType_Exists @MeterTypeID int AS
IF EXISTS (SELECT 1 FROM brareto_MeterType WHERE MeterTypeID = @MeterTypeID) RETURN 1
RETURN 0
GO
CREATE PROCEDURE SP_brareto_MeterType_ADD @MeterTypeID int OUTPUT, @MeterTypeDesc varchar(50) AS
INSERT INTO brareto_MeterType (MeterTypeDesc, CreateDate) VALUES (@MeterTypeDesc, GETDATE())
SET @MeterTypeID = SCOPE_IDENTITY()
GO
CREATE PROCEDURE SP_brareto_MeterType_Update @MeterTypeID int, @MeterTypeDesc varchar(50), @CreateDate datetime AS
UPDATE brareto_MeterType SET MeterTypeDesc = @MeterTypeDesc, CreateDate = @CreateDate WHERE MeterTypeID = @MeterTypeID
GO
CREATE PROCEDURE SP_brareto_MeterType_Delete @MeterTypeID int AS
DELETE FROM brareto_MeterType WHERE MeterTypeID = @MeterTypeID
GO
CREATE PROCEDURE SP_brareto_MeterType_GetModel @MeterTypeID int AS
SELECT * FROM brareto_MeterType WHERE MeterTypeID = @MeterTypeID
GO
CREATE PROCEDURE SP_brareto_Popedom_Exists @PopedomID int AS
IF EXISTS (SELECT 1 FROM brareto_Popedom WHERE PopedomID = @PopedomID) RETURN 1
RETURN 0
GO
-- A new right: a switched-off grant for every user, switched on for admin.
CREATE PROCEDURE SP_brareto_Popedom_ADD @PopedomID int OUTPUT, @PopedomDesc varchar(100) AS
INSERT INTO brareto_Popedom (PopedomDesc, CreateDate) VALUES (@PopedomDesc, GETDATE())
SET @PopedomID = SCOPE_IDENTITY()
INSERT INTO brareto_UserPower (UserName, PopedomID, UpdateTime, IsActive) SELECT UserName, @PopedomID, GETDATE(), 0 FROM brareto_User
UPDATE brareto_UserPower SET IsActive = 1 WHERE UserName = 'admin' AND PopedomID = @PopedomID
GO
CREATE PROCEDURE SP_brareto_Popedom_Update @PopedomID int, @PopedomDesc varchar(100), @CreateDate datetime AS
UPDATE brareto_Popedom SET PopedomDesc = @PopedomDesc, CreateDate = @CreateDate WHERE PopedomID = @PopedomID
GO
CREATE PROCEDURE SP_brareto_Popedom_Delete @PopedomID int AS
DELETE FROM brareto_Popedom WHERE PopedomID = @PopedomID
GO
CREATE PROCEDURE SP_brareto_Popedom_GetModel @PopedomID int AS
SELECT * FROM brareto_Popedom WHERE PopedomID = @PopedomID
GO
CREATE PROCEDURE SP_brareto_Sacle_Unit_Exists @UnitID int AS
IF EXISTS (SELECT 1 FROM brareto_Sacle_Unit WHERE UnitID = @UnitID) RETURN 1
RETURN 0
GO
CREATE PROCEDURE SP_brareto_Sacle_Unit_ADD @UnitID int OUTPUT, @UnitDesc varchar(50), @CreateDate datetime AS
INSERT INTO brareto_Sacle_Unit (UnitDesc, CreateDate) VALUES (@UnitDesc, @CreateDate)
SET @UnitID = SCOPE_IDENTITY()
GO
CREATE PROCEDURE SP_brareto_Sacle_Unit_Update @UnitID int, @UnitDesc varchar(50), @CreateDate datetime AS
UPDATE brareto_Sacle_Unit SET UnitDesc = @UnitDesc, CreateDate = @CreateDate WHERE UnitID = @UnitID
GO
CREATE PROCEDURE SP_brareto_Sacle_Unit_Delete @UnitID int AS
DELETE FROM brareto_Sacle_Unit WHERE UnitID = @UnitID
GO
CREATE PROCEDURE SP_brareto_Sacle_Unit_GetModel @UnitID int AS
SELECT * FROM brareto_Sacle_Unit WHERE UnitID = @UnitID
GO
CREATE PROCEDURE SP_brareto_Supplier_Exists @SupplierID int AS
IF EXISTS (SELECT 1 FROM brareto_Supplier WHERE SupplierID = @SupplierID) RETURN 1
RETURN 0
GO
CREATE PROCEDURE SP_brareto_Supplier_ADD @SupplierID int OUTPUT, @SortID int, @Supplier varchar(100), @LinkMan varchar(100), @Address varchar(500), @Tel varchar(50), @IsActive bit AS
INSERT INTO brareto_Supplier (SortID, Supplier, LinkMan, Address, Tel, IsActive) VALUES (@SortID, @Supplier, @LinkMan, @Address, @Tel, @IsActive)
SET @SupplierID = SCOPE_IDENTITY()
GO
CREATE PROCEDURE SP_brareto_Supplier_Update @SupplierID int, @SortID int, @Supplier varchar(100), @LinkMan varchar(100), @Address varchar(500), @Tel varchar(50), @IsActive bit AS
UPDATE brareto_Supplier SET SortID = @SortID, Supplier = @Supplier, LinkMan = @LinkMan, Address = @Address, Tel = @Tel, IsActive = @IsActive WHERE SupplierID = @SupplierID
GO
CREATE PROCEDURE SP_brareto_Supplier_Delete @SupplierID int AS
DELETE FROM brareto_Supplier WHERE SupplierID = @SupplierID
GO
CREATE PROCEDURE SP_brareto_Supplier_GetModel @SupplierID int AS
SELECT * FROM brareto_Supplier WHERE SupplierID = @SupplierID
GO
CREATE PROCEDURE SP_brareto_SupplierSort_Exists @SortID int AS
IF EXISTS (SELECT 1 FROM brareto_SupplierSort WHERE SortID = @SortID) RETURN 1
RETURN 0
GO
CREATE PROCEDURE SP_brareto_SupplierSort_ADD @SortID int OUTPUT, @SortDesc varchar(100), @IsActive bit AS
INSERT INTO brareto_SupplierSort (SortDesc, IsActive, CreateDate) VALUES (@SortDesc, @IsActive, GETDATE())
SET @SortID = SCOPE_IDENTITY()
GO
CREATE PROCEDURE SP_brareto_SupplierSort_Update @SortID int, @SortDesc varchar(100), @IsActive bit AS
UPDATE brareto_SupplierSort SET SortDesc = @SortDesc, IsActive = @IsActive WHERE SortID = @SortID
GO
CREATE PROCEDURE SP_brareto_SupplierSort_Delete @SortID int AS
DELETE FROM brareto_SupplierSort WHERE SortID = @SortID
GO
CREATE PROCEDURE SP_brareto_SupplierSort_GetModel @SortID int AS
SELECT * FROM brareto_SupplierSort WHERE SortID = @SortID
GO
CREATE PROCEDURE SP_brareto_User_Exists @UserName varchar(50) AS
IF EXISTS (SELECT 1 FROM brareto_User WHERE UserName = @UserName) RETURN 1
RETURN 0
GO
-- A new user: every right switched off, and admin's settings.
CREATE PROCEDURE SP_brareto_User_ADD @ID int OUTPUT, @UserName varchar(50), @uPwd varchar(250), @IsLogin bit AS
INSERT INTO brareto_User (UserName, uPwd, RegDate, LastLogin, IsLogin) VALUES (@UserName, @uPwd, GETDATE(), GETDATE(), @IsLogin)
SET @ID = SCOPE_IDENTITY()
INSERT INTO brareto_UserPower (UserName, PopedomID, UpdateTime, IsActive) SELECT @UserName, PopedomID, GETDATE(), 0 FROM brareto_Popedom
INSERT INTO brareto_BasicSettings (Company, Alarm, LingPath, HighValue, LowValue, scaleUnitID, FormBottom, FormBanner, Username, templates_id)
SELECT Company, Alarm, LingPath, HighValue, LowValue, scaleUnitID, FormBottom, FormBanner, @UserName, templates_id FROM brareto_BasicSettings WHERE Username = 'admin'
GO
CREATE PROCEDURE SP_brareto_User_Update @ID int, @uPwd varchar(250), @IsLogin bit AS
UPDATE brareto_User SET uPwd = @uPwd, LastLogin = GETDATE(), IsLogin = @IsLogin WHERE ID = @ID
GO
CREATE PROCEDURE SP_brareto_User_Login @UserName varchar(50) AS
UPDATE brareto_User SET LastLogin = GETDATE(), IsLogin = 1 WHERE UserName = @UserName
GO
CREATE PROCEDURE SP_brareto_User_Delete @UserName varchar(50) AS
DELETE FROM brareto_UserPower WHERE UserName = @UserName
DELETE FROM brareto_BasicSettings WHERE Username = @UserName
DELETE FROM brareto_User WHERE UserName = @UserName
GO
CREATE PROCEDURE SP_brareto_User_DeleteForms @UserName varchar(50) AS
DELETE FROM brareto_Forms WHERE UserName = @UserName
GO
CREATE PROCEDURE SP_brareto_User_GetModel @UserName varchar(50) AS
SELECT * FROM brareto_User WHERE UserName = @UserName
GO
CREATE PROCEDURE SP_brareto_UserPower_Exists @ID int AS
IF EXISTS (SELECT 1 FROM brareto_UserPower WHERE ID = @ID) RETURN 1
RETURN 0
GO
CREATE PROCEDURE SP_brareto_UserPower_ADD @ID int OUTPUT, @UserName varchar(50), @PopedomID int, @UpdateTime datetime, @IsActive bit AS
INSERT INTO brareto_UserPower (UserName, PopedomID, UpdateTime, IsActive) VALUES (@UserName, @PopedomID, @UpdateTime, @IsActive)
SET @ID = SCOPE_IDENTITY()
GO
CREATE PROCEDURE SP_brareto_UserPower_Update @ID int, @UserName varchar(50), @PopedomID int, @UpdateTime datetime, @IsActive bit AS
UPDATE brareto_UserPower SET UserName = @UserName, PopedomID = @PopedomID, UpdateTime = @UpdateTime, IsActive = @IsActive WHERE ID = @ID
GO
CREATE PROCEDURE SP_brareto_UserPower_InsertOrUpdate @UserName varchar(50), @PopedomID int, @UpdateTime datetime, @IsActive bit AS
UPDATE brareto_UserPower SET UpdateTime = @UpdateTime, IsActive = @IsActive WHERE UserName = @UserName AND PopedomID = @PopedomID
IF @@ROWCOUNT = 0 INSERT INTO brareto_UserPower (UserName, PopedomID, UpdateTime, IsActive) VALUES (@UserName, @PopedomID, @UpdateTime, @IsActive)
GO
CREATE PROCEDURE SP_brareto_UserPower_Delete @ID int AS
DELETE FROM brareto_UserPower WHERE ID = @ID
GO
CREATE PROCEDURE SP_brareto_UserPower_GetModel @ID int AS
SELECT * FROM brareto_UserPower WHERE ID = @ID
GO
CREATE PROCEDURE SP_brareto_templates_ADD @id int OUTPUT, @tmpName varchar(100), @sizeX int, @sizeY int, @barCodeSizeX int, @barCodeSizeY int, @barCodePostionX int, @barCodePostionY int, @BarCodePostion int, @HasBarCodeTitle bit, @BarCodeType varchar(50), @cutline image, @IsHiddenBarCode int AS
INSERT INTO brareto_templates (tmpName, sizeX, sizeY, barCodeSizeX, barCodeSizeY, barCodePostionX, barCodePostionY, BarCodePostion, HasBarCodeTitle, BarCodeType, cutline, IsHiddenBarCode) VALUES (@tmpName, @sizeX, @sizeY, @barCodeSizeX, @barCodeSizeY, @barCodePostionX, @barCodePostionY, @BarCodePostion, @HasBarCodeTitle, @BarCodeType, @cutline, @IsHiddenBarCode)
SET @id = SCOPE_IDENTITY()
GO
CREATE PROCEDURE SP_brareto_templates_Update @id int, @tmpName varchar(100), @sizeX int, @sizeY int, @barCodeSizeX int, @barCodeSizeY int, @barCodePostionX int, @barCodePostionY int, @BarCodePostion int, @HasBarCodeTitle bit, @BarCodeType varchar(50), @cutline image, @IsHiddenBarCode int AS
UPDATE brareto_templates SET tmpName = @tmpName, sizeX = @sizeX, sizeY = @sizeY, barCodeSizeX = @barCodeSizeX, barCodeSizeY = @barCodeSizeY, barCodePostionX = @barCodePostionX, barCodePostionY = @barCodePostionY, BarCodePostion = @BarCodePostion, HasBarCodeTitle = @HasBarCodeTitle, BarCodeType = @BarCodeType, cutline = @cutline, IsHiddenBarCode = @IsHiddenBarCode WHERE id = @id
GO
CREATE PROCEDURE SP_brareto_templates_Delete @id int AS
DELETE FROM brareto_templates WHERE id = @id
GO
CREATE PROCEDURE SP_brareto_templates_GetModel @id int AS
SELECT * FROM brareto_templates WHERE id = @id
GO
-- Units the scales send (read by UnitID; admin's settings use kg).
SET IDENTITY_INSERT brareto_Sacle_Unit ON
INSERT INTO brareto_Sacle_Unit (UnitID, UnitDesc, CreateDate) VALUES
    (1, 'g', '20100101'),
    (2, 'kg', '20100101'),
    (3, 'lb', '20100101'),
    (4, 'oz', '20100101'),
    (5, 't', '20100101'),
    (6, 'tl', '20100101'),
    (7, 'hl', '20100101'),
    (8, 'pcs', '20100101')
SET IDENTITY_INSERT brareto_Sacle_Unit OFF
-- Slip types by ID: 1 counting, 2 weighing, 3 pricing (FrmSerialScale).
SET IDENTITY_INSERT brareto_MeterType ON
INSERT INTO brareto_MeterType (MeterTypeID, MeterTypeDesc, CreateDate) VALUES
    (1, 'Counting', '20100101'),
    (2, 'Weighing', '20100101'),
    (3, 'Pricing', '20100101')
SET IDENTITY_INSERT brareto_MeterType OFF
-- Meters: MeterModel is the name SerialPortBLL.getComPortDataInfo parses (its English case labels, verbatim).
INSERT INTO brareto_Meter (MeterTypeID, MeterModel, Port, Baudrate, StopBit, Parity, DataBit, ImagePath, UpdateTime) VALUES
    (1, 'ZALTARIX JCE Counting Scale Series', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '20100101'),
    (1, 'Zaltarix JWI-700C Counting Indicator Series', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '20100101'),
    (1, 'ZALTARIX JCA Counting Scale Series', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '20100101'),
    (2, 'ZALTARIX JWE(I)/JWL Weighing Scale Series', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '20100101'),
    (2, 'ZALTARIX JWI weighing Indicator Series', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '20100101'),
    (3, 'ZALTARIX JWI-700P Price Computing Scale Series', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '20100101'),
    (3, 'ZALTARIX JPL Price Computing Scale Series', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '20100101'),
    (2, 'ZALTARIX JWEL Weighing Scale Series', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '20100101'),
    (2, 'ZALTARIX JWE Weighing Scale Series', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '20100101'),
    (2, 'ZALTARIX SNUGIII Precision Balance', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '20100101'),
    (2, 'ZALTARIX JIK - 6', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '20100101'),
    (2, 'ZALTARIX SNUGII Precision Balance', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '20100101'),
    (2, 'ZALTARIX JWE Weighing Scale Series(New Version)', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '20100101'),
    (1, 'ZALTARIX JDI', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '20100101')
-- Captions, read by position (ID order = list index 0..22).
SET IDENTITY_INSERT brareto_InterfaceSetting ON
INSERT INTO brareto_InterfaceSetting (ID, OldDesc, NewDesc, UpdateTime) VALUES
    (1, 'Goods', 'Goods', '20100101'),
    (2, 'Gross', 'Gross', '20100101'),
    (3, 'Tare', 'Tare', '20100101'),
    (4, 'Net', 'Net', '20100101'),
    (5, 'Count', 'Count', '20100101'),
    (6, 'Total value', 'Total value', '20100101'),
    (7, 'Unit price', 'Unit price', '20100101'),
    (8, 'Supplier', 'Supplier', '20100101'),
    (9, 'Operator', 'Operator', '20100101'),
    (10, 'Weigh time', 'Weigh time', '20100101'),
    (11, 'Unused', 'Unused', '20100101'),
    (12, 'Unit', 'Unit', '20100101'),
    (13, 'Per unit', 'Per unit', '20100101'),
    (14, 'Form No.', 'Form No.', '20100101'),
    (15, 'Counting', 'Counting', '20100101'),
    (16, 'Weighing', 'Weighing', '20100101'),
    (17, 'Pricing', 'Pricing', '20100101'),
    (18, 'Total', 'Total', '20100101'),
    (19, 'Unit weight', 'Unit weight', '20100101'),
    (20, 'Slip type', 'Slip type', '20100101'),
    (21, 'Counting report', 'Counting report', '20100101'),
    (22, 'Weighing report', 'Weighing report', '20100101'),
    (23, 'Material', 'Material', '20100101')
SET IDENTITY_INSERT brareto_InterfaceSetting OFF
-- The print template admin's settings point at, with its labels.
SET IDENTITY_INSERT brareto_templates ON
INSERT INTO brareto_templates (id, tmpName, sizeX, sizeY, barCodeSizeX, barCodeSizeY, barCodePostionX, barCodePostionY, BarCodePostion, HasBarCodeTitle, BarCodeType, cutline, IsHiddenBarCode) VALUES
    (1, 'Default', 400, 300, 220, 60, 90, 20, 0, 0, 'CODE128A', NULL, 0)
SET IDENTITY_INSERT brareto_templates OFF
INSERT INTO brareto_Lable (t_id, lableX, lableY, fontFamily, underline, strikeout, bold, italic, fontSize, mapping) VALUES
    (1, 20, 100, 'Arial', 0, 0, 1, 0, 10, 'GoodsDesc'),
    (1, 20, 130, 'Arial', 0, 0, 0, 0, 9, 'Gross'),
    (1, 20, 155, 'Arial', 0, 0, 0, 0, 9, 'Tare'),
    (1, 20, 180, 'Arial', 0, 0, 0, 0, 9, 'Suttle'),
    (1, 20, 205, 'Arial', 0, 0, 0, 0, 9, 'UserName'),
    (1, 20, 230, 'Arial', 0, 0, 0, 0, 9, 'CreateTime')
-- Rights, read by position in PopedomID order: [4] void/edit slips, [6] goods, supplier and unit upkeep.
SET IDENTITY_INSERT brareto_Popedom ON
INSERT INTO brareto_Popedom (PopedomID, PopedomDesc, CreateDate) VALUES
    (1, 'Communication settings', '20100101'),
    (2, 'Basic settings', '20100101'),
    (3, 'Slip management', '20100101'),
    (4, 'Report query', '20100101'),
    (5, 'Void and edit slips', '20100101'),
    (6, 'Print templates', '20100101'),
    (7, 'Goods, supplier and unit upkeep', '20100101')
SET IDENTITY_INSERT brareto_Popedom OFF
-- The administrator: password "admin", stored as DESEncrypt.Encrypt("admin") as userManageFrm stores it.
SET IDENTITY_INSERT brareto_User ON
INSERT INTO brareto_User (ID, UserName, uPwd, RegDate, LastLogin, IsLogin) VALUES
    (1, 'admin', '59EBCBEBF944E384', '20100101', '20100101', 0)
SET IDENTITY_INSERT brareto_User OFF
INSERT INTO brareto_UserPower (UserName, PopedomID, UpdateTime, IsActive) SELECT 'admin', PopedomID, '20100101', 1 FROM brareto_Popedom ORDER BY PopedomID
INSERT INTO brareto_BasicSettings (Company, Alarm, LingPath, HighValue, LowValue, scaleUnitID, FormBottom, FormBanner, Username, templates_id) VALUES
    ('Company', 0, '', '0', '0', 2, '', '', 'admin', 1)
