-- Stand-in for the transport company's SQL Server database, in SQLite's dialect: the tables and
-- views that DAL reads and writes, with the readers' columns in orderVehicles itself.
-- Make a database: sqlite3 transport.db < stubs/transport.sql

CREATE TABLE orderVehicles (
    ID INTEGER PRIMARY KEY,
    BLNo INTEGER,
    BLSerial TEXT,
    BLDate DATETIME,
    prcTotalFare INTEGER,
    prcCommission INTEGER,
    SenderID INTEGER,
    Sender TEXT,
    SenderFam TEXT,
    SenderPostal TEXT,
    SenderNation TEXT,
    SenderLaw INTEGER,
    ReceiverID INTEGER,
    Receiver TEXT,
    ReceiverFam TEXT,
    RecieverPostal TEXT,
    RecieverNation TEXT,
    ReceiverLaw INTEGER,
    SenderCityID INTEGER,
    ReceiverCityID INTEGER,
    DRV1Kart TEXT,
    DRV2Kart TEXT,
    VHLKart TEXT,
    vehicleTypeCode INTEGER,
    GoodCode INTEGER,
    LoadUnit INTEGER,
    loadWeight2 INTEGER,
    loadPrice INTEGER,
    IranCode TEXT,
    TCFlag TEXT,
    Rahgiry TEXT,
    isSent INTEGER,
    isEditing INTEGER,
    isCanceled INTEGER,
    DontSend INTEGER,
    Priority INTEGER,
    PrintStat INTEGER
);

CREATE TABLE tbl_Error (BLID INTEGER, DES TEXT);

CREATE TABLE tbl_Fish (
    ID INTEGER PRIMARY KEY,
    Number INTEGER,
    Serial TEXT,
    DepositDate DATETIME,
    Cost INTEGER,
    Type TEXT,
    Code INTEGER,
    Deleted INTEGER,
    DontSend INTEGER,
    Err TEXT
);

CREATE TABLE vehicleTypes (
    vehicleTypeCode INTEGER PRIMARY KEY,
    vehicleTypeName TEXT,
    maxWeight INTEGER,
    minWeight INTEGER,
    LOADER_LINK_TYPE TEXT
);

CREATE TABLE STP_InsertDRV (
    livingCity, NO_KART, XDate DATETIME, placeExportDLicence, IDDrivingLicence, Lname, dadName,
    IDNumber, IDInsurance, INSURANCE_BRANCH, mistakes, Fname, nationCode
);

CREATE TABLE STP_InsertVHL (
    NO_KART, mistakes, makeYear, NVLocation, vehicleNO, vehicleNo2, PLAQUE_TYPE, AUTOMOTIVE_ID
);

CREATE VIEW View_OnlineExport AS
SELECT ID, prcTotalFare, SenderCityID, ReceiverCityID, DRV1Kart, VHLKart, DRV2Kart,
       IFNULL(loadPrice, 0) AS loadPrice, LoadUnit, loadWeight2, vehicleTypeCode, BLNo, BLDate,
       BLSerial, IFNULL(IranCode, '9999999') AS IranCode, GoodCode, SenderID, Sender,
       IFNULL(SenderFam, '') AS SenderFam, IFNULL(SenderNation, '0') AS SenderNation,
       IFNULL(SenderPostal, '0') AS SenderPostal, ReceiverID, Receiver,
       IFNULL(ReceiverFam, '') AS ReceiverFam, IFNULL(RecieverNation, '0') AS RecieverNation,
       IFNULL(RecieverPostal, '0') AS RecieverPostal, IFNULL(SenderLaw, 0) AS SenderLaw,
       IFNULL(ReceiverLaw, 0) AS ReceiverLaw, IFNULL(isCanceled, 0) AS isCanceled,
       IFNULL(Rahgiry, '0') AS Rahgiry, IFNULL(isEditing, 0) AS isEdited,
       IFNULL(TCFlag, '0') AS TCFlag, prcCommission
FROM orderVehicles
WHERE TCFlag = '0' AND BLDate IS NOT NULL AND IFNULL(isCanceled, 0) = 0
  AND IFNULL(prcTotalFare, 0) <> 0 AND IFNULL(isEditing, 0) = 0 AND IFNULL(DontSend, 0) = 0
  AND BLDate > '2014-03-21 00:00:00' AND BLDate <= datetime('now', 'localtime')
ORDER BY Priority DESC, BLDate;

CREATE VIEW View_Cancled AS
SELECT ID, BLNo, BLSerial, IFNULL(Rahgiry, '0') AS Rahgiry, IFNULL(TCFlag, '0') AS TCFlag,
       PrintStat, IFNULL(isCanceled, 0) AS isCanceled
FROM orderVehicles
WHERE IFNULL(DontSend, 0) = 0 AND IFNULL(TCFlag, '0') = '2' AND BLDate IS NOT NULL
  AND IFNULL(isCanceled, 0) = 1
  AND BLDate >= date('now', 'localtime', '-15 days') AND BLDate < date('now', 'localtime', '+1 day')
ORDER BY Priority DESC, BLDate;

CREATE VIEW View_InsertedFish AS
SELECT * FROM tbl_Fish WHERE IFNULL(DontSend, 0) = 0 AND Deleted = 0 AND Code IS NULL;

CREATE VIEW View_DeletedFish AS
SELECT * FROM tbl_Fish WHERE IFNULL(DontSend, 0) = 0 AND Deleted = 1;
