CREATE TABLE Clients (ComName TEXT, ComIp TEXT, MacAddress TEXT, ComStatuse TEXT, UCode TEXT, RuningGame TEXT);
CREATE TABLE Users (UCodee TEXT, UName TEXT, UFamily TEXT, Username TEXT, pass TEXT, UAge TEXT, UState TEXT, UMobile TEXT, UAddress TEXT, UCash REAL, UType TEXT, RegDate TEXT);
CREATE TABLE INTER_EXIT (INTER_EXIT_CODE TEXT, InterTime TEXT, ExitTime TEXT, ComputerName TEXT, DATE_ TEXT, USERNAME TEXT);
CREATE TABLE Customer (CID TEXT, CUCode TEXT, Price REAL, CDate TEXT, CTime TEXT, CTarefe TEXT, ChargeType TEXT);
CREATE TABLE CardSharj (code TEXT, price REAL, status TEXT, useddate TEXT, usedtime TEXT, user_code TEXT);
CREATE TABLE Games (GameName TEXT, GamePath TEXT, GameType TEXT);
CREATE TABLE Setting (SYSTEMCODE TEXT, SOFTWARECODE TEXT, ACTIVECODE TEXT);
-- کاربر رزرو شده: کامپیوتر بدون کاربر (UCode = '0') به آن وصل است
INSERT INTO Users (UCodee, UName, UFamily, Username, UCash, UType) VALUES ('0', '-', '-', '0', 0, '1');
