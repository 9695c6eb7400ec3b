-- The members' database (dcTorvodexDataContext), in SQLite: the start makes App_Data/Members.sdf from this file.
CREATE TABLE tMembers (member_id INTEGER PRIMARY KEY, is_active BIT, DESKCASE_APP_USER_HD NVARCHAR(255),
  DESKCASE_APP_USER_ALLOW_CLOUD_MANAGE BIT, DESKCASE_APP_ALLOWED BIT, ECASE_APP_ALLOW BIT, ECASE_APP_LEVEL INT,
  admin_level_param NVARCHAR(50), admin_level INT, first_name NVARCHAR(50), last_name NVARCHAR(50), email NVARCHAR(50),
  password NVARCHAR(50), address NVARCHAR(255), country NVARCHAR(50), city NVARCHAR(50), state NVARCHAR(50),
  zip_code NVARCHAR(50), phone_home NVARCHAR(50), phone_office NVARCHAR(50), phone_mobile NVARCHAR(50),
  receive_notifications BIT, date DATETIME);
CREATE TABLE tCountries (CNT_ID INTEGER PRIMARY KEY, CNT_Name NVARCHAR(250) NOT NULL, CNT_Code NVARCHAR(50) NOT NULL,
  CNT_CurrencyTypeID INT, LANG_COUNTRY VARCHAR(10), CNT_Name2 NVARCHAR(50));
