-- ScaleDataGather desktop database: the tables and the rows the program expects to find.
-- Plain SQL, run once by DbHelperOleDb when the database file named in the connection string is missing.
-- Types follow the Access columns: AutoNumber -> INTEGER PRIMARY KEY AUTOINCREMENT, Long -> INTEGER,
-- Text(n) -> VARCHAR(n) COLLATE NOCASE (Access compares text without case), Date -> DATETIME,
-- Yes/No -> BIT (true is stored as -1, as Access stores it), Decimal -> DECIMAL, OLE Object -> BLOB.

CREATE TABLE brareto_User (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    UserName VARCHAR(50) COLLATE NOCASE NOT NULL UNIQUE,
    uPwd VARCHAR(250) COLLATE NOCASE,
    RegDate DATETIME,
    LastLogin DATETIME,
    IsLogin BIT NOT NULL DEFAULT 0
);

CREATE TABLE brareto_Popedom (
    PopedomID INTEGER PRIMARY KEY AUTOINCREMENT,
    PopedomDesc VARCHAR(100) COLLATE NOCASE,
    CreateDate DATETIME
);

CREATE TABLE brareto_UserPower (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    UserName VARCHAR(50) COLLATE NOCASE,
    PopedomID INTEGER,
    UpdateTime DATETIME,
    IsActive BIT NOT NULL DEFAULT 0
);

CREATE TABLE brareto_BasicSettings (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Company VARCHAR(500) COLLATE NOCASE,
    Alarm BIT NOT NULL DEFAULT 0,
    LingPath VARCHAR(500) COLLATE NOCASE,
    HighValue VARCHAR(25) COLLATE NOCASE,
    LowValue VARCHAR(25) COLLATE NOCASE,
    scaleUnitID INTEGER,
    FormBottom VARCHAR(200) COLLATE NOCASE,
    FormBanner VARCHAR(200) COLLATE NOCASE,
    Username VARCHAR(50) COLLATE NOCASE,
    templates_id INTEGER
);

CREATE TABLE brareto_GoodsSort (
    SortID INTEGER PRIMARY KEY AUTOINCREMENT,
    SortDesc VARCHAR(500) COLLATE NOCASE,
    IsActive BIT NOT NULL DEFAULT 0,
    CreateDate DATETIME
);

CREATE TABLE brareto_Goods (
    GoodsID INTEGER PRIMARY KEY AUTOINCREMENT,
    SortID INTEGER,
    Material VARCHAR(100) COLLATE NOCASE,
    GoodsDesc VARCHAR(250) COLLATE NOCASE,
    IsActive BIT NOT NULL DEFAULT 0,
    CreateDate DATETIME
);

CREATE TABLE brareto_SupplierSort (
    SortID INTEGER PRIMARY KEY AUTOINCREMENT,
    SortDesc VARCHAR(100) COLLATE NOCASE,
    IsActive BIT NOT NULL DEFAULT 0,
    CreateDate DATETIME
);

CREATE TABLE brareto_Supplier (
    SupplierID INTEGER PRIMARY KEY AUTOINCREMENT,
    SortID INTEGER,
    Supplier VARCHAR(100) COLLATE NOCASE,
    LinkMan VARCHAR(100) COLLATE NOCASE,
    Address VARCHAR(500) COLLATE NOCASE,
    Tel VARCHAR(50) COLLATE NOCASE,
    IsActive BIT NOT NULL DEFAULT 0
);

CREATE TABLE brareto_MeterType (
    MeterTypeID INTEGER PRIMARY KEY AUTOINCREMENT,
    MeterTypeDesc VARCHAR(50) COLLATE NOCASE,
    CreateDate DATETIME
);

CREATE TABLE brareto_Meter (
    MeterID INTEGER PRIMARY KEY AUTOINCREMENT,
    MeterTypeID INTEGER,
    MeterModel VARCHAR(200) COLLATE NOCASE,
    Port VARCHAR(50) COLLATE NOCASE,
    Baudrate INTEGER,
    StopBit INTEGER,
    Parity VARCHAR(50) COLLATE NOCASE,
    DataBit INTEGER,
    ImagePath VARCHAR(500) COLLATE NOCASE,
    UpdateTime DATETIME
);

CREATE TABLE brareto_Sacle_Unit (
    UnitID INTEGER PRIMARY KEY AUTOINCREMENT,
    UnitDesc VARCHAR(50) COLLATE NOCASE,
    CreateDate DATETIME
);

CREATE TABLE brareto_InterfaceSetting (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    OldDesc VARCHAR(50) COLLATE NOCASE,
    NewDesc VARCHAR(50) COLLATE NOCASE,
    UpdateTime DATETIME
);

CREATE TABLE brareto_templates (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    tmpName VARCHAR(100) COLLATE NOCASE,
    sizeX INTEGER,
    sizeY INTEGER,
    barCodeSizeX INTEGER,
    barCodeSizeY INTEGER,
    barCodePostionX INTEGER,
    barCodePostionY INTEGER,
    BarCodePostion INTEGER,
    HasBarCodeTitle BIT NOT NULL DEFAULT 0,
    BarCodeType VARCHAR(50) COLLATE NOCASE,
    cutline BLOB,
    IsHiddenBarCode INTEGER
);

CREATE TABLE brareto_Lable (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    t_id INTEGER,
    lableX INTEGER,
    lableY INTEGER,
    fontFamily VARCHAR(200) COLLATE NOCASE,
    underline BIT NOT NULL DEFAULT 0,
    strikeout BIT NOT NULL DEFAULT 0,
    bold BIT NOT NULL DEFAULT 0,
    italic BIT NOT NULL DEFAULT 0,
    fontSize DECIMAL(18,2),
    mapping VARCHAR(50) COLLATE NOCASE
);

CREATE TABLE brareto_Forms (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    FormID VARCHAR(15) COLLATE NOCASE,
    MeterID INTEGER,
    SortID INTEGER,
    GoodsID INTEGER,
    UserName VARCHAR(50) COLLATE NOCASE,
    WeightID INTEGER,
    Gross VARCHAR(255) COLLATE NOCASE,
    Tare VARCHAR(255) COLLATE NOCASE,
    Suttle VARCHAR(255) COLLATE NOCASE,
    Unit VARCHAR(255) COLLATE NOCASE,
    UnitWeight VARCHAR(255) COLLATE NOCASE,
    Price DECIMAL(18,4),
    TotalValue DECIMAL(18,4),
    Amount DECIMAL(18,4),
    recTypeID BIT NOT NULL DEFAULT 0,
    CreateTime DATETIME,
    isactive BIT NOT NULL DEFAULT 0,
    SupplierID INTEGER
);

CREATE TABLE brareto_serial_number (
    NoID INTEGER PRIMARY KEY AUTOINCREMENT,
    SecialNO VARCHAR(255) COLLATE NOCASE,
    MAC VARCHAR(255) COLLATE NOCASE,
    IsActive BIT NOT NULL DEFAULT 0,
    CreateDate DATETIME,
    RegDate DATETIME,
    EndDate DATETIME
);

-- Units the scales send (read by UnitID; admin's settings use kg).
INSERT INTO brareto_Sacle_Unit (UnitID, UnitDesc, CreateDate) VALUES (1, 'g', '2010-01-01 00:00:00');
INSERT INTO brareto_Sacle_Unit (UnitID, UnitDesc, CreateDate) VALUES (2, 'kg', '2010-01-01 00:00:00');
INSERT INTO brareto_Sacle_Unit (UnitID, UnitDesc, CreateDate) VALUES (3, 'lb', '2010-01-01 00:00:00');
INSERT INTO brareto_Sacle_Unit (UnitID, UnitDesc, CreateDate) VALUES (4, 'oz', '2010-01-01 00:00:00');
INSERT INTO brareto_Sacle_Unit (UnitID, UnitDesc, CreateDate) VALUES (5, 't', '2010-01-01 00:00:00');
INSERT INTO brareto_Sacle_Unit (UnitID, UnitDesc, CreateDate) VALUES (6, 'tl', '2010-01-01 00:00:00');
INSERT INTO brareto_Sacle_Unit (UnitID, UnitDesc, CreateDate) VALUES (7, 'hl', '2010-01-01 00:00:00');
INSERT INTO brareto_Sacle_Unit (UnitID, UnitDesc, CreateDate) VALUES (8, 'pcs', '2010-01-01 00:00:00');

-- Slip types by ID: 1 counting, 2 weighing, 3 pricing (FrmSerialScale).
INSERT INTO brareto_MeterType (MeterTypeID, MeterTypeDesc, CreateDate) VALUES (1, 'Counting', '2010-01-01 00:00:00');
INSERT INTO brareto_MeterType (MeterTypeID, MeterTypeDesc, CreateDate) VALUES (2, 'Weighing', '2010-01-01 00:00:00');
INSERT INTO brareto_MeterType (MeterTypeID, MeterTypeDesc, CreateDate) VALUES (3, 'Pricing', '2010-01-01 00:00:00');

-- Meters: MeterModel is the name SerialPortBLL.getComPortDataInfo parses (its English case labels, verbatim).
INSERT INTO brareto_Meter (MeterTypeID, MeterModel, Port, Baudrate, StopBit, Parity, DataBit, ImagePath, UpdateTime) VALUES (1, 'ZALTARIX JCE Counting Scale Series', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '2010-01-01 00:00:00');
INSERT INTO brareto_Meter (MeterTypeID, MeterModel, Port, Baudrate, StopBit, Parity, DataBit, ImagePath, UpdateTime) VALUES (1, 'Zaltarix JWI-700C Counting Indicator Series', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '2010-01-01 00:00:00');
INSERT INTO brareto_Meter (MeterTypeID, MeterModel, Port, Baudrate, StopBit, Parity, DataBit, ImagePath, UpdateTime) VALUES (1, 'ZALTARIX JCA Counting Scale Series', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '2010-01-01 00:00:00');
INSERT INTO brareto_Meter (MeterTypeID, MeterModel, Port, Baudrate, StopBit, Parity, DataBit, ImagePath, UpdateTime) VALUES (2, 'ZALTARIX JWE(I)/JWL Weighing Scale Series', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '2010-01-01 00:00:00');
INSERT INTO brareto_Meter (MeterTypeID, MeterModel, Port, Baudrate, StopBit, Parity, DataBit, ImagePath, UpdateTime) VALUES (2, 'ZALTARIX JWI weighing Indicator Series', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '2010-01-01 00:00:00');
INSERT INTO brareto_Meter (MeterTypeID, MeterModel, Port, Baudrate, StopBit, Parity, DataBit, ImagePath, UpdateTime) VALUES (3, 'ZALTARIX JWI-700P Price Computing Scale Series', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '2010-01-01 00:00:00');
INSERT INTO brareto_Meter (MeterTypeID, MeterModel, Port, Baudrate, StopBit, Parity, DataBit, ImagePath, UpdateTime) VALUES (3, 'ZALTARIX JPL Price Computing Scale Series', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '2010-01-01 00:00:00');
INSERT INTO brareto_Meter (MeterTypeID, MeterModel, Port, Baudrate, StopBit, Parity, DataBit, ImagePath, UpdateTime) VALUES (2, 'ZALTARIX JWEL Weighing Scale Series', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '2010-01-01 00:00:00');
INSERT INTO brareto_Meter (MeterTypeID, MeterModel, Port, Baudrate, StopBit, Parity, DataBit, ImagePath, UpdateTime) VALUES (2, 'ZALTARIX JWE Weighing Scale Series', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '2010-01-01 00:00:00');
INSERT INTO brareto_Meter (MeterTypeID, MeterModel, Port, Baudrate, StopBit, Parity, DataBit, ImagePath, UpdateTime) VALUES (2, 'ZALTARIX SNUGIII Precision Balance', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '2010-01-01 00:00:00');
INSERT INTO brareto_Meter (MeterTypeID, MeterModel, Port, Baudrate, StopBit, Parity, DataBit, ImagePath, UpdateTime) VALUES (2, 'ZALTARIX JIK - 6', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '2010-01-01 00:00:00');
INSERT INTO brareto_Meter (MeterTypeID, MeterModel, Port, Baudrate, StopBit, Parity, DataBit, ImagePath, UpdateTime) VALUES (2, 'ZALTARIX SNUGII Precision Balance', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '2010-01-01 00:00:00');
INSERT INTO brareto_Meter (MeterTypeID, MeterModel, Port, Baudrate, StopBit, Parity, DataBit, ImagePath, UpdateTime) VALUES (2, 'ZALTARIX JWE Weighing Scale Series(New Version)', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '2010-01-01 00:00:00');
INSERT INTO brareto_Meter (MeterTypeID, MeterModel, Port, Baudrate, StopBit, Parity, DataBit, ImagePath, UpdateTime) VALUES (1, 'ZALTARIX JDI', NULL, 9600, 1, 'None', 8, 'Data/meter.png', '2010-01-01 00:00:00');

-- Captions, read by position (ID order = list index 0..22).
INSERT INTO brareto_InterfaceSetting (ID, OldDesc, NewDesc, UpdateTime) VALUES (1, 'Goods', 'Goods', '2010-01-01 00:00:00');
INSERT INTO brareto_InterfaceSetting (ID, OldDesc, NewDesc, UpdateTime) VALUES (2, 'Gross', 'Gross', '2010-01-01 00:00:00');
INSERT INTO brareto_InterfaceSetting (ID, OldDesc, NewDesc, UpdateTime) VALUES (3, 'Tare', 'Tare', '2010-01-01 00:00:00');
INSERT INTO brareto_InterfaceSetting (ID, OldDesc, NewDesc, UpdateTime) VALUES (4, 'Net', 'Net', '2010-01-01 00:00:00');
INSERT INTO brareto_InterfaceSetting (ID, OldDesc, NewDesc, UpdateTime) VALUES (5, 'Count', 'Count', '2010-01-01 00:00:00');
INSERT INTO brareto_InterfaceSetting (ID, OldDesc, NewDesc, UpdateTime) VALUES (6, 'Total value', 'Total value', '2010-01-01 00:00:00');
INSERT INTO brareto_InterfaceSetting (ID, OldDesc, NewDesc, UpdateTime) VALUES (7, 'Unit price', 'Unit price', '2010-01-01 00:00:00');
INSERT INTO brareto_InterfaceSetting (ID, OldDesc, NewDesc, UpdateTime) VALUES (8, 'Supplier', 'Supplier', '2010-01-01 00:00:00');
INSERT INTO brareto_InterfaceSetting (ID, OldDesc, NewDesc, UpdateTime) VALUES (9, 'Operator', 'Operator', '2010-01-01 00:00:00');
INSERT INTO brareto_InterfaceSetting (ID, OldDesc, NewDesc, UpdateTime) VALUES (10, 'Weigh time', 'Weigh time', '2010-01-01 00:00:00');
INSERT INTO brareto_InterfaceSetting (ID, OldDesc, NewDesc, UpdateTime) VALUES (11, 'Unused', 'Unused', '2010-01-01 00:00:00');
INSERT INTO brareto_InterfaceSetting (ID, OldDesc, NewDesc, UpdateTime) VALUES (12, 'Unit', 'Unit', '2010-01-01 00:00:00');
INSERT INTO brareto_InterfaceSetting (ID, OldDesc, NewDesc, UpdateTime) VALUES (13, 'Per unit', 'Per unit', '2010-01-01 00:00:00');
INSERT INTO brareto_InterfaceSetting (ID, OldDesc, NewDesc, UpdateTime) VALUES (14, 'Form No.', 'Form No.', '2010-01-01 00:00:00');
INSERT INTO brareto_InterfaceSetting (ID, OldDesc, NewDesc, UpdateTime) VALUES (15, 'Counting', 'Counting', '2010-01-01 00:00:00');
INSERT INTO brareto_InterfaceSetting (ID, OldDesc, NewDesc, UpdateTime) VALUES (16, 'Weighing', 'Weighing', '2010-01-01 00:00:00');
INSERT INTO brareto_InterfaceSetting (ID, OldDesc, NewDesc, UpdateTime) VALUES (17, 'Pricing', 'Pricing', '2010-01-01 00:00:00');
INSERT INTO brareto_InterfaceSetting (ID, OldDesc, NewDesc, UpdateTime) VALUES (18, 'Total', 'Total', '2010-01-01 00:00:00');
INSERT INTO brareto_InterfaceSetting (ID, OldDesc, NewDesc, UpdateTime) VALUES (19, 'Unit weight', 'Unit weight', '2010-01-01 00:00:00');
INSERT INTO brareto_InterfaceSetting (ID, OldDesc, NewDesc, UpdateTime) VALUES (20, 'Slip type', 'Slip type', '2010-01-01 00:00:00');
INSERT INTO brareto_InterfaceSetting (ID, OldDesc, NewDesc, UpdateTime) VALUES (21, 'Counting report', 'Counting report', '2010-01-01 00:00:00');
INSERT INTO brareto_InterfaceSetting (ID, OldDesc, NewDesc, UpdateTime) VALUES (22, 'Weighing report', 'Weighing report', '2010-01-01 00:00:00');
INSERT INTO brareto_InterfaceSetting (ID, OldDesc, NewDesc, UpdateTime) VALUES (23, 'Material', 'Material', '2010-01-01 00:00:00');

-- The print template admin's settings point at, with its labels.
INSERT INTO brareto_templates (id, tmpName, sizeX, sizeY, barCodeSizeX, barCodeSizeY, barCodePostionX, barCodePostionY, BarCodePostion, HasBarCodeTitle, BarCodeType, cutline, IsHiddenBarCode)
    VALUES (1, 'Default', 400, 300, 220, 60, 90, 20, 0, 0, 'CODE128A', NULL, 0);
INSERT INTO brareto_Lable (t_id, lableX, lableY, fontFamily, underline, strikeout, bold, italic, fontSize, mapping) VALUES (1, 20, 100, 'Arial', 0, 0, -1, 0, 10, 'GoodsDesc');
INSERT INTO brareto_Lable (t_id, lableX, lableY, fontFamily, underline, strikeout, bold, italic, fontSize, mapping) VALUES (1, 20, 130, 'Arial', 0, 0, 0, 0, 9, 'Gross');
INSERT INTO brareto_Lable (t_id, lableX, lableY, fontFamily, underline, strikeout, bold, italic, fontSize, mapping) VALUES (1, 20, 155, 'Arial', 0, 0, 0, 0, 9, 'Tare');
INSERT INTO brareto_Lable (t_id, lableX, lableY, fontFamily, underline, strikeout, bold, italic, fontSize, mapping) VALUES (1, 20, 180, 'Arial', 0, 0, 0, 0, 9, 'Suttle');
INSERT INTO brareto_Lable (t_id, lableX, lableY, fontFamily, underline, strikeout, bold, italic, fontSize, mapping) VALUES (1, 20, 205, 'Arial', 0, 0, 0, 0, 9, 'UserName');
INSERT INTO brareto_Lable (t_id, lableX, lableY, fontFamily, underline, strikeout, bold, italic, fontSize, mapping) VALUES (1, 20, 230, 'Arial', 0, 0, 0, 0, 9, 'CreateTime');

-- Rights, read by position in PopedomID order: [4] void/edit slips, [6] goods, supplier and unit upkeep.
INSERT INTO brareto_Popedom (PopedomID, PopedomDesc, CreateDate) VALUES (1, 'Communication settings', '2010-01-01 00:00:00');
INSERT INTO brareto_Popedom (PopedomID, PopedomDesc, CreateDate) VALUES (2, 'Basic settings', '2010-01-01 00:00:00');
INSERT INTO brareto_Popedom (PopedomID, PopedomDesc, CreateDate) VALUES (3, 'Slip management', '2010-01-01 00:00:00');
INSERT INTO brareto_Popedom (PopedomID, PopedomDesc, CreateDate) VALUES (4, 'Report query', '2010-01-01 00:00:00');
INSERT INTO brareto_Popedom (PopedomID, PopedomDesc, CreateDate) VALUES (5, 'Void and edit slips', '2010-01-01 00:00:00');
INSERT INTO brareto_Popedom (PopedomID, PopedomDesc, CreateDate) VALUES (6, 'Print templates', '2010-01-01 00:00:00');
INSERT INTO brareto_Popedom (PopedomID, PopedomDesc, CreateDate) VALUES (7, 'Goods, supplier and unit upkeep', '2010-01-01 00:00:00');

-- The administrator: password "admin", stored as DESEncrypt.Encrypt("admin") as userManageFrm stores it.
INSERT INTO brareto_User (ID, UserName, uPwd, RegDate, LastLogin, IsLogin) VALUES (1, 'admin', '59EBCBEBF944E384', '2010-01-01 00:00:00', '2010-01-01 00:00:00', 0);
INSERT INTO brareto_UserPower (UserName, PopedomID, UpdateTime, IsActive) SELECT 'admin', PopedomID, '2010-01-01 00:00:00', -1 FROM brareto_Popedom ORDER BY PopedomID;
INSERT INTO brareto_BasicSettings (Company, Alarm, LingPath, HighValue, LowValue, scaleUnitID, FormBottom, FormBanner, Username, templates_id)
    VALUES ('Company', 0, '', '0', '0', 2, '', '', 'admin', 1);
