-- EasyPassword database (SQLite) for the stand-in of the Jet OLE DB provider (stubs/OleDb).
-- The build makes EasyPassword.mdb beside the exe from this script: sqlite3 EasyPassword.mdb < EasyPassword.sql
--
-- Types give the values Jet gives: INT -> Int32, BOOLEAN -> bool, DATETIME -> DateTime, TEXT -> string.
-- Text compares and sorts without regard to case (COLLATE NOCASE), as in Jet. Dates are stored as
-- 'yyyy-MM-dd HH:mm:ss' local time. Keys are INT PRIMARY KEY without AUTOINCREMENT: the program assigns
-- them (MAX + 1). Yes/No columns turn an explicit NULL into No, as Jet does. Columns the program reads but
-- never writes carry a default, or a trigger fills them in from the table the name comes from.
-- Tables read row by row without ORDER BY (限制, Syst, Tmp, Info, DisplayInfo, Item_Values) are
-- seeded in the order the code reads them.

PRAGMA encoding = 'UTF-8';

BEGIN;

-- Licence state (LicenseValidator.CheckActivation reads 序號 from row 4, 機碼 from row 5 and
-- 啟動次數 from row 6; IsLicenseValid reads rows 1 and 2). Serial and key are empty; the launch count
-- is LicenseValidator.Encrypt("0", "PASSPHRASE_PLACEHOLDER").
CREATE TABLE 限制 (
    序號 TEXT COLLATE NOCASE,
    機碼 TEXT COLLATE NOCASE,
    啟動次數 TEXT COLLATE NOCASE
);
INSERT INTO 限制 VALUES ('', '', 'OZf7lvfuUSXUMKnFugAELA==');
INSERT INTO 限制 VALUES ('', '', 'OZf7lvfuUSXUMKnFugAELA==');
INSERT INTO 限制 VALUES ('', '', 'OZf7lvfuUSXUMKnFugAELA==');
INSERT INTO 限制 VALUES ('', '', 'OZf7lvfuUSXUMKnFugAELA==');
INSERT INTO 限制 VALUES ('', '', 'OZf7lvfuUSXUMKnFugAELA==');
INSERT INTO 限制 VALUES ('', '', 'OZf7lvfuUSXUMKnFugAELA==');

CREATE TABLE UserActivation (
    ID INT PRIMARY KEY,
    UniqueCode TEXT COLLATE NOCASE,
    ActivationCode TEXT COLLATE NOCASE,
    DataHere TEXT COLLATE NOCASE,
    UpdateVersion TEXT COLLATE NOCASE,
    OldSystem BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0
);
INSERT INTO UserActivation (ID, UniqueCode, ActivationCode, DataHere, UpdateVersion, OldSystem) VALUES (1, '', '', '', '', 0);

-- Shared-database setting of the local file (DbHelper.LoadServerSettings).
CREATE TABLE Tmp (
    DBDir TEXT COLLATE NOCASE,
    LinkDir BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0
);
INSERT INTO Tmp (DBDir, LinkDir) VALUES ('', 0);

-- VerNo, NetVer and Info.Description hold the program's assembly version (none is set: 0.0.0.0).
CREATE TABLE Syst (
    VerNo TEXT COLLATE NOCASE,
    NetVer TEXT COLLATE NOCASE,
    ServerPassDate TEXT COLLATE NOCASE,
    ActivePoint TEXT COLLATE NOCASE
);
INSERT INTO Syst (VerNo, NetVer, ServerPassDate, ActivePoint) VALUES ('0.0.0.0', '0.0.0.0', NULL, NULL);

-- Row 1 Data: the factor patterns (Pattern.ReadDB/SaveDB); Description: the version a backup is checked
-- against; Dir1..Dir5 and PicDir are kept over a restore (rows 1, 2, 3, 4 and 10).
CREATE TABLE Info (
    Id INT PRIMARY KEY,
    Data TEXT COLLATE NOCASE,
    Description TEXT COLLATE NOCASE,
    Dir1 TEXT COLLATE NOCASE,
    Dir2 TEXT COLLATE NOCASE,
    Dir3 TEXT COLLATE NOCASE,
    Dir4 TEXT COLLATE NOCASE,
    Dir5 TEXT COLLATE NOCASE,
    PicDir TEXT COLLATE NOCASE
);
INSERT INTO Info (Id, Data, Description, Dir1, Dir2, Dir3, Dir4, Dir5, PicDir) VALUES (1, '', '0.0.0.0', '', '', '', '', '', '');

-- One row of settings. Statements.SelectDisplayInfo returns its 18 values as 18 rows, value in column 0
-- (row 5 also has DInfLastBackup in column 1):
--   SELECT DInfName, NULL FROM DisplayInfo UNION ALL SELECT DInfTel, NULL FROM DisplayInfo UNION ALL
--   SELECT DInfAddress, NULL ... DInfFont ... SELECT DInfBackup, DInfLastBackup ... DInfRound, DInfCurrency,
--   DInfConstDesc, DInfLine, DInfShow, DInfCoders, DInfSigns, DInfBackground, DInfLastCheckUpdate,
--   DInfSoftwareFont, DInfSearchCount, DInfTax, DInfExtraFont (in this order, each ", NULL FROM DisplayInfo").
-- The seed values are the defaults of ValdaLor.Code.DisplayInfo, with a receipt width of 80 (the settings preview parses it).
CREATE TABLE DisplayInfo (
    DInfName TEXT COLLATE NOCASE,
    DInfTel TEXT COLLATE NOCASE,
    DInfAddress TEXT COLLATE NOCASE,
    DInfFont TEXT COLLATE NOCASE,
    DInfBackup TEXT COLLATE NOCASE,
    DInfLastBackup TEXT COLLATE NOCASE,
    DInfRound TEXT COLLATE NOCASE,
    DInfCurrency TEXT COLLATE NOCASE,
    DInfConstDesc TEXT COLLATE NOCASE,
    DInfLine TEXT COLLATE NOCASE,
    DInfShow TEXT COLLATE NOCASE,
    DInfCoders TEXT COLLATE NOCASE,
    DInfSigns TEXT COLLATE NOCASE,
    DInfBackground TEXT COLLATE NOCASE,
    DInfLastCheckUpdate TEXT COLLATE NOCASE,
    DInfSoftwareFont TEXT COLLATE NOCASE,
    DInfSearchCount TEXT COLLATE NOCASE,
    DInfTax TEXT COLLATE NOCASE,
    DInfExtraFont TEXT COLLATE NOCASE
);
INSERT INTO DisplayInfo VALUES (
    '', '', '',
    'Tahoma; 10pt#Tahoma; 10pt#Tahoma; 10pt#Tahoma; 10pt#Tahoma; 10pt#Tahoma; 10pt#Tahoma; 10pt#Tahoma; 10pt#Tahoma; 10pt#Tahoma; 10pt#Tahoma; 10pt#Tahoma; 10pt#Tahoma; 10pt#Tahoma; 10pt#Tahoma; 10pt#268#145##80',
    'False#1#C:\Backup', '',
    '1000#1000',
    'تومان',
    '',
    '0 0 0',
    '2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2|2',
    '|*#|*#|*#',
    '2|*#|*#|*#|*#|*#|*#|*#|*#',
    '0#192#255#224#0',
    '',
    '0',
    '0',
    '',
    'Tahoma; 10pt#Tahoma; 10pt#Tahoma; 10pt'
);

-- Startup repair tables (Utils.CorrectItemValues). Item_Value_Rows needs at least 13 '#'-separated parts.
CREATE TABLE Item_Values (
    Item_Value_ID INT PRIMARY KEY,
    Item_Value_Rows TEXT COLLATE NOCASE
);
INSERT INTO Item_Values (Item_Value_ID, Item_Value_Rows) VALUES (1, '############');

CREATE TABLE Set_File (
    Name_Store TEXT COLLATE NOCASE
);

CREATE TABLE Factor_Temp_Set (
    ID INT PRIMARY KEY
);

CREATE TABLE Set_DesignFactor (
    ID INT PRIMARY KEY,
    Style TEXT COLLATE NOCASE,
    WidthF INT,
    FooterF TEXT COLLATE NOCASE,
    UnderlineF TEXT COLLATE NOCASE,
    FontFactorType INT,
    FontFactorSizeType INT,
    ShowD INT, ShowF INT, ShowsF INT, ShowNF INT, ShowT INT, ShowNS INT, ShowP INT, ShowNP INT,
    ShowRes INT, ShowR INT, ShowDisc INT, ShowAdd INT, ShowAddPrice INT, ShowQty INT, ShowRealPrice INT
);

CREATE TABLE Set_Label (
    NameSilver TEXT COLLATE NOCASE
);

-- Only the presence of rows is checked (Program.HandleUpdateArgument).
CREATE TABLE tbl_Langs (
    ID INT PRIMARY KEY
);

CREATE TABLE Holiday (
    HolidayDate DATETIME,
    HolidayName TEXT COLLATE NOCASE
);

-- Users. ID 1 is the administrator: user name admin, password admin, stored as User.cs stores it.
CREATE TABLE Users (
    ID INT PRIMARY KEY,
    UserName TEXT COLLATE NOCASE,
    UserPassword TEXT COLLATE NOCASE,
    UserPassword2 TEXT COLLATE NOCASE,
    FirstName TEXT COLLATE NOCASE,
    LastName TEXT COLLATE NOCASE,
    RegTime DATETIME DEFAULT (datetime('now', 'localtime'))
);
INSERT INTO Users (ID, UserName, UserPassword, UserPassword2, FirstName, LastName) VALUES (1, 'admin', 'admin', '', 'مدیر', '');

-- The menu items hidden from a user (User.AccessList; Site is "menu,item", MainForm.DisplayContextMenu).
CREATE TABLE UserAccess (
    ID INT PRIMARY KEY,
    UserID INT,
    Site TEXT COLLATE NOCASE
);
-- MainForm reads the hidden items under these names.
CREATE VIEW [View] AS SELECT UserID, Site AS MenuName FROM UserAccess;

CREATE TABLE Logs (
    ID INT PRIMARY KEY,
    Name TEXT COLLATE NOCASE,
    Type INT,
    [Desc] TEXT COLLATE NOCASE,
    DateAndTime DATETIME DEFAULT (datetime('now', 'localtime')),
    UserID INT,
    UserName TEXT COLLATE NOCASE
);
CREATE TRIGGER Logs_UserName AFTER INSERT ON Logs
BEGIN
    UPDATE Logs SET UserName = (SELECT UserName FROM Users WHERE Users.ID = NEW.UserID) WHERE ID = NEW.ID;
END;

-- The six kinds of information; the code hard-codes these IDs.
CREATE TABLE InfoType (
    ID INT PRIMARY KEY,
    Name TEXT COLLATE NOCASE,
    Description TEXT COLLATE NOCASE,
    RegTime DATETIME DEFAULT (datetime('now', 'localtime')),
    EditTime DATETIME DEFAULT (datetime('now', 'localtime')),
    UserID INT DEFAULT 1
);
INSERT INTO InfoType (ID, Name, Description) VALUES (1, 'ورود', '');
INSERT INTO InfoType (ID, Name, Description) VALUES (2, 'حساب بانکی', '');
INSERT INTO InfoType (ID, Name, Description) VALUES (3, 'متن رمز', '');
INSERT INTO InfoType (ID, Name, Description) VALUES (4, 'رمز رمزنگاری', '');
INSERT INTO InfoType (ID, Name, Description) VALUES (5, 'شخصی', '');
INSERT INTO InfoType (ID, Name, Description) VALUES (6, 'سایر اطلاعات', '');

-- Groups of each kind. infotype and infotypedesc are the InfoType's name and description.
CREATE TABLE Groups (
    id INT PRIMARY KEY,
    name TEXT COLLATE NOCASE,
    infotypeid INT,
    infotype TEXT COLLATE NOCASE,
    infotypedesc TEXT COLLATE NOCASE,
    [desc] TEXT COLLATE NOCASE,
    regtime DATETIME DEFAULT (datetime('now', 'localtime')),
    edittime DATETIME DEFAULT (datetime('now', 'localtime')),
    userid INT
);
CREATE TRIGGER Groups_Insert AFTER INSERT ON Groups
BEGIN
    UPDATE Groups SET infotype = (SELECT Name FROM InfoType WHERE ID = NEW.infotypeid),
        infotypedesc = (SELECT Description FROM InfoType WHERE ID = NEW.infotypeid) WHERE id = NEW.id;
END;
CREATE TRIGGER Groups_Update AFTER UPDATE OF infotypeid ON Groups
BEGIN
    UPDATE Groups SET infotype = (SELECT Name FROM InfoType WHERE ID = NEW.infotypeid),
        infotypedesc = (SELECT Description FROM InfoType WHERE ID = NEW.infotypeid) WHERE id = NEW.id;
END;
CREATE TRIGGER InfoType_Update AFTER UPDATE OF Name, Description ON InfoType
BEGIN
    UPDATE Groups SET infotype = NEW.Name, infotypedesc = NEW.Description WHERE infotypeid = NEW.ID;
END;

-- Crypto reads the groups under these names.
CREATE VIEW group_tb AS SELECT id AS g_id, name AS g_name FROM Groups;

-- Site logins (Login.cs): written to DBLOGIN, read from VW_DBLOGIN with the group's name.
CREATE TABLE DBLOGIN (
    ID INT PRIMARY KEY,
    NAME TEXT COLLATE NOCASE,
    GROUP_ID INT,
    URL TEXT COLLATE NOCASE,
    USERNAME TEXT COLLATE NOCASE,
    PASSWORD TEXT COLLATE NOCASE,
    EMAIL TEXT COLLATE NOCASE,
    MOBILE TEXT COLLATE NOCASE,
    TAG TEXT COLLATE NOCASE,
    [DESC] TEXT COLLATE NOCASE,
    RGT_TIM DATETIME DEFAULT (datetime('now', 'localtime')),
    EDT_TIM DATETIME DEFAULT (datetime('now', 'localtime')),
    USER_ID INT
);
CREATE VIEW VW_DBLOGIN AS
    SELECT d.ID, d.NAME, d.GROUP_ID, g.name AS GROUP_NAME, d.URL, d.USERNAME, d.PASSWORD, d.EMAIL, d.MOBILE,
        d.TAG, d.[DESC], d.RGT_TIM, d.EDT_TIM, d.USER_ID
    FROM DBLOGIN d LEFT JOIN Groups g ON g.id = d.GROUP_ID;

-- Bank accounts (Account.cs).
CREATE TABLE account (
    id INT PRIMARY KEY,
    name TEXT COLLATE NOCASE,
    group_id INT,
    group_name TEXT COLLATE NOCASE,
    owner TEXT COLLATE NOCASE,
    bank_name TEXT COLLATE NOCASE,
    bank_number TEXT COLLATE NOCASE,
    bank_card TEXT COLLATE NOCASE,
    bank_shaba TEXT COLLATE NOCASE,
    card_pass1 TEXT COLLATE NOCASE,
    card_pass2 TEXT COLLATE NOCASE,
    card_cvv2 TEXT COLLATE NOCASE,
    validate_time DATETIME,
    site_link TEXT COLLATE NOCASE,
    email TEXT COLLATE NOCASE,
    site_user TEXT COLLATE NOCASE,
    site_pass TEXT COLLATE NOCASE,
    mobile TEXT COLLATE NOCASE,
    mobile_user TEXT COLLATE NOCASE,
    mobile_pass TEXT COLLATE NOCASE,
    mobile_key TEXT COLLATE NOCASE,
    tag TEXT COLLATE NOCASE,
    [desc] TEXT COLLATE NOCASE,
    regtime DATETIME DEFAULT (datetime('now', 'localtime')),
    edittime DATETIME DEFAULT (datetime('now', 'localtime')),
    link_id INT
);

-- Crypto wallets (Crypto.cs).
CREATE TABLE item (
    i_id INT PRIMARY KEY,
    i_name TEXT COLLATE NOCASE,
    g_id INT,
    i_username TEXT COLLATE NOCASE,
    i_password TEXT COLLATE NOCASE,
    i_twofa TEXT COLLATE NOCASE,
    i_phrases TEXT COLLATE NOCASE,
    i_email TEXT COLLATE NOCASE,
    i_mobile TEXT COLLATE NOCASE,
    i_site TEXT COLLATE NOCASE,
    i_usdt TEXT COLLATE NOCASE,
    i_btc TEXT COLLATE NOCASE,
    i_bnb TEXT COLLATE NOCASE,
    i_eth TEXT COLLATE NOCASE,
    i_tron TEXT COLLATE NOCASE,
    i_usdc TEXT COLLATE NOCASE,
    i_dai TEXT COLLATE NOCASE,
    i_tag TEXT COLLATE NOCASE,
    i_desc TEXT COLLATE NOCASE,
    reg_time DATETIME DEFAULT (datetime('now', 'localtime')),
    edit_time DATETIME DEFAULT (datetime('now', 'localtime')),
    user_id INT
);

-- Secure texts (SecureText.cs reads DESC_Text's columns by position, in this order). GroupName is the
-- group's name. DESC_Group, DESC_Type and DESC_User are the groups, kinds and users under the names
-- that query joins (Unit is not read).
CREATE TABLE DESC_Text (
    ID INT PRIMARY KEY,
    Name TEXT COLLATE NOCASE,
    [Group] INT,
    GroupName TEXT COLLATE NOCASE,
    Content TEXT COLLATE NOCASE,
    Tag TEXT COLLATE NOCASE,
    [Desc] TEXT COLLATE NOCASE,
    RegTime DATETIME DEFAULT (datetime('now', 'localtime')),
    EditTime DATETIME DEFAULT (datetime('now', 'localtime')),
    [User] INT
);
CREATE VIEW DESC_Group AS SELECT id AS ID, infotypeid AS Type, name AS Name2, NULL AS Unit FROM Groups;
CREATE VIEW DESC_Type AS SELECT ID, Name, Description AS Tag FROM InfoType;
CREATE VIEW DESC_User AS SELECT ID, UserName AS Name FROM Users;

-- People (Personal.cs). GroupName is the group's name; deleted people are only flagged.
CREATE TABLE People (
    ID INT PRIMARY KEY,
    Name TEXT COLLATE NOCASE,
    Group_ID INT,
    GroupName TEXT COLLATE NOCASE,
    FirstName TEXT COLLATE NOCASE,
    LastName TEXT COLLATE NOCASE,
    FatherName TEXT COLLATE NOCASE,
    Sex TEXT COLLATE NOCASE,
    NationalCode TEXT COLLATE NOCASE,
    ShSh TEXT COLLATE NOCASE,
    Tel TEXT COLLATE NOCASE,
    Mobile TEXT COLLATE NOCASE,
    Fax TEXT COLLATE NOCASE,
    Email TEXT COLLATE NOCASE,
    Marital TEXT COLLATE NOCASE,
    Birthday DATETIME,
    Economic TEXT COLLATE NOCASE,
    BankName TEXT COLLATE NOCASE,
    BankNumber TEXT COLLATE NOCASE,
    BankCard TEXT COLLATE NOCASE,
    BankShaba TEXT COLLATE NOCASE,
    Insurance TEXT COLLATE NOCASE,
    LicenceNo TEXT COLLATE NOCASE,
    Blood TEXT COLLATE NOCASE,
    PostalCode TEXT COLLATE NOCASE,
    Address TEXT COLLATE NOCASE,
    Description TEXT COLLATE NOCASE,
    Deleted BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    RegTime DATETIME DEFAULT (datetime('now', 'localtime')),
    EditTime DATETIME DEFAULT (datetime('now', 'localtime')),
    User_ID INT
);

-- Only Personal_ID is used (rows are deleted with their person).
CREATE TABLE PersonalEAV (
    Personal_ID INT
);

-- Other information (Other.cs). _GroupName is the group's name.
CREATE TABLE Others (
    ID INT PRIMARY KEY,
    Name TEXT COLLATE NOCASE,
    GroupID INT,
    _GroupName TEXT COLLATE NOCASE,
    Info1 TEXT COLLATE NOCASE,
    Info2 TEXT COLLATE NOCASE,
    Info3 TEXT COLLATE NOCASE,
    Info4 TEXT COLLATE NOCASE,
    Info5 TEXT COLLATE NOCASE,
    Info6 TEXT COLLATE NOCASE,
    Info7 TEXT COLLATE NOCASE,
    Info8 TEXT COLLATE NOCASE,
    Info9 TEXT COLLATE NOCASE,
    Tag TEXT COLLATE NOCASE,
    [Desc] TEXT COLLATE NOCASE,
    RegTime DATETIME DEFAULT (datetime('now', 'localtime')),
    EditTime DATETIME DEFAULT (datetime('now', 'localtime')),
    _UserID INT
);

-- The group name columns follow the group.
CREATE TRIGGER People_Insert AFTER INSERT ON People
BEGIN
    UPDATE People SET GroupName = (SELECT name FROM Groups WHERE id = NEW.Group_ID) WHERE ID = NEW.ID;
END;
CREATE TRIGGER People_Update AFTER UPDATE OF Group_ID ON People
BEGIN
    UPDATE People SET GroupName = (SELECT name FROM Groups WHERE id = NEW.Group_ID) WHERE ID = NEW.ID;
END;
CREATE TRIGGER Others_Insert AFTER INSERT ON Others
BEGIN
    UPDATE Others SET _GroupName = (SELECT name FROM Groups WHERE id = NEW.GroupID) WHERE ID = NEW.ID;
END;
CREATE TRIGGER Others_Update AFTER UPDATE OF GroupID ON Others
BEGIN
    UPDATE Others SET _GroupName = (SELECT name FROM Groups WHERE id = NEW.GroupID) WHERE ID = NEW.ID;
END;
CREATE TRIGGER DESC_Text_Insert AFTER INSERT ON DESC_Text
BEGIN
    UPDATE DESC_Text SET GroupName = (SELECT name FROM Groups WHERE id = NEW.[Group]) WHERE ID = NEW.ID;
END;
CREATE TRIGGER DESC_Text_Update AFTER UPDATE OF [Group] ON DESC_Text
BEGIN
    UPDATE DESC_Text SET GroupName = (SELECT name FROM Groups WHERE id = NEW.[Group]) WHERE ID = NEW.ID;
END;
CREATE TRIGGER account_Insert AFTER INSERT ON account
BEGIN
    UPDATE account SET group_name = (SELECT name FROM Groups WHERE id = NEW.group_id) WHERE id = NEW.id;
END;
CREATE TRIGGER account_Update AFTER UPDATE OF group_id ON account
BEGIN
    UPDATE account SET group_name = (SELECT name FROM Groups WHERE id = NEW.group_id) WHERE id = NEW.id;
END;
CREATE TRIGGER Groups_Name AFTER UPDATE OF name ON Groups
BEGIN
    UPDATE account SET group_name = NEW.name WHERE group_id = NEW.id;
    UPDATE People SET GroupName = NEW.name WHERE Group_ID = NEW.id;
    UPDATE Others SET _GroupName = NEW.name WHERE GroupID = NEW.id;
    UPDATE DESC_Text SET GroupName = NEW.name WHERE [Group] = NEW.id;
END;

-- All entries of the six kinds (Panel.cs); TypeID is the kind, chushuanghedaya_1 (the default sort)
-- the time the entry was registered.
CREATE VIEW tb_Panel AS
    SELECT d.ID, d.NAME AS Name, d.GROUP_ID AS GroupID, g.name AS GroupName, 1 AS TypeID, t.Name AS TypeName,
        d.TAG AS Tag, d.[DESC] AS [Desc], d.RGT_TIM AS chushuanghedaya_1
    FROM DBLOGIN d LEFT JOIN Groups g ON g.id = d.GROUP_ID LEFT JOIN InfoType t ON t.ID = 1
    UNION ALL
    SELECT a.id, a.name, a.group_id, g.name, 2, t.Name, a.tag, a.[desc], a.regtime
    FROM account a LEFT JOIN Groups g ON g.id = a.group_id LEFT JOIN InfoType t ON t.ID = 2
    UNION ALL
    SELECT s.ID, s.Name, s.[Group], g.name, 3, t.Name, s.Tag, s.[Desc], s.RegTime
    FROM DESC_Text s LEFT JOIN Groups g ON g.id = s.[Group] LEFT JOIN InfoType t ON t.ID = 3
    UNION ALL
    SELECT i.i_id, i.i_name, i.g_id, g.name, 4, t.Name, i.i_tag, i.i_desc, i.reg_time
    FROM item i LEFT JOIN Groups g ON g.id = i.g_id LEFT JOIN InfoType t ON t.ID = 4
    UNION ALL
    SELECT p.ID, p.Name, p.Group_ID, g.name, 5, t.Name, '', p.Description, p.RegTime
    FROM People p LEFT JOIN Groups g ON g.id = p.Group_ID LEFT JOIN InfoType t ON t.ID = 5 WHERE p.Deleted = 0
    UNION ALL
    SELECT o.ID, o.Name, o.GroupID, g.name, 6, t.Name, o.Tag, o.[Desc], o.RegTime
    FROM Others o LEFT JOIN Groups g ON g.id = o.GroupID LEFT JOIN InfoType t ON t.ID = 6;

-- Phone book (Tell.cs); TellGroups lists the group names in RowNum order (Tell.GetGroups: the entry
-- window offers them, the list filters by them). Nothing in the program writes it: its rows are seeded here.
CREATE TABLE Tell (
    ID INT PRIMARY KEY,
    Name TEXT COLLATE NOCASE,
    Phone TEXT COLLATE NOCASE,
    Mobile TEXT COLLATE NOCASE,
    Fax TEXT COLLATE NOCASE,
    [Group] TEXT COLLATE NOCASE,
    [Desc] TEXT COLLATE NOCASE,
    RegTime DATETIME DEFAULT (datetime('now', 'localtime')),
    EditTime DATETIME DEFAULT (datetime('now', 'localtime')),
    UserID INT
);

CREATE TABLE TellGroups (
    [Group] TEXT COLLATE NOCASE,
    RowNum INT
);
INSERT INTO TellGroups ([Group], RowNum) VALUES ('خانواده', 1);
INSERT INTO TellGroups ([Group], RowNum) VALUES ('دوستان', 2);
INSERT INTO TellGroups ([Group], RowNum) VALUES ('همکاران', 3);
INSERT INTO TellGroups ([Group], RowNum) VALUES ('سایر', 4);

-- Reminders (Reminder.cs).
CREATE TABLE Reminder (
    P_ID INT PRIMARY KEY,
    P_Name TEXT COLLATE NOCASE,
    P_Date DATETIME,
    P_Number INT,
    P_Show BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    P_type TEXT COLLATE NOCASE,
    P_ref INT,
    P_Status BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    P_deleted BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    P_RegTime DATETIME DEFAULT (datetime('now', 'localtime')),
    P_EditTime DATETIME DEFAULT (datetime('now', 'localtime')),
    P_UserID INT
);

COMMIT;
