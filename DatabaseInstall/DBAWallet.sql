-- DBA Wallet database, MariaDB dialect (MariaDB stands in for the site's SQL Server database).
-- Written from what the code calls and reads: tables, the view View_UserRolePermission and the
-- stored procedures that the Raltatix.Data classes call. Loaded by scripts/db-init into an empty
-- database. No seed rows: the default roles come from Application_Start (Sys_Roles_Insert), the
-- first user from RegisterUser.aspx, the trial record from the login page.
--
-- Conventions that the callers (Raltatix.Data/BaseData.cs) rely on:
--  * Parameters are matched by name: each procedure declares exactly the parameters its Data class
--    sends (for the Model-based classes: the Model's properties, in order).
--  * Inside a procedure a parameter hides a column of the same name, so columns are always
--    qualified with a table alias.
--  * Insert procedures return the new id as a one-row result; Update procedures take the first
--    parameter INOUT (a negative value written back would mean failure).
--  * NULL inputs mean "the column's default".
--  * The procedures are created in sql_mode MSSQL (the mode of the stand-in's sessions), so the
--    statements that the generic procedures build take [bracketed] names.
-- Left out: the procedures that only dead classes call (SP_HD_Diagrams_*, SP_HD_Procedures_*,
-- SP_IL_ProjectSummary_*, and their tables), and SP_APP_Applications_Insert/_UpdateByPK and
-- SP_COProducts_Insert/_Update, which no page reaches (the pages write those tables with SQL text;
-- their Models hold only the key).

SET sql_mode = 'MSSQL,NO_BACKSLASH_ESCAPES,NO_ENGINE_SUBSTITUTION';
SET NAMES utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- System: users, roles, permissions, registration, numbering
-- ---------------------------------------------------------------------------------------------

CREATE TABLE Sys_Users (
  ID INT AUTO_INCREMENT PRIMARY KEY, CreateUserID INT, EmployeeId VARCHAR(50), LoginName VARCHAR(100),
  LoginPassword TEXT, FirstName VARCHAR(100), LastName VARCHAR(100), MiddleInitial VARCHAR(20), Title VARCHAR(100),
  Pager VARCHAR(50), CellPhone VARCHAR(50), EmailAddress VARCHAR(255), PhoneOffice VARCHAR(50), Ext VARCHAR(20),
  OfficeAddressLine1 VARCHAR(255), OfficeAddressLine2 VARCHAR(255), City VARCHAR(100), State VARCHAR(100),
  Zip VARCHAR(20), Country VARCHAR(100), MailStop VARCHAR(100), Notes TEXT, Specialty VARCHAR(255),
  CurrentStatus VARCHAR(100), IsActive TINYINT(1) DEFAULT 1, IsDelete TINYINT(1) DEFAULT 0,
  HomeAddressLine1 VARCHAR(255), HomeAddressLine2 VARCHAR(255), PrivateCity VARCHAR(100), PrivateState VARCHAR(100),
  PrivateZip VARCHAR(20), PrivateCountry VARCHAR(100), HomePhone1 VARCHAR(50), HomePhone2 VARCHAR(50),
  PrivateEmailAddress VARCHAR(255), CreateDate VARCHAR(50), UpdateDate VARCHAR(50), DeleteDate VARCHAR(50),
  Type INT DEFAULT 0, CompanyID INT DEFAULT 0, MessagePassword TEXT, CurrentStatusOfReason VARCHAR(255),
  Department VARCHAR(255), CurrentLocation VARCHAR(255), CurrentStatusRemark TEXT, SnppID INT, SmppID INT,
  MailServerID INT, PagerType VARCHAR(50), Division VARCHAR(255), BusinessUnitID INT
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE Sys_Roles (
  ID INT AUTO_INCREMENT PRIMARY KEY, Name VARCHAR(100), Description VARCHAR(255), CreateUserID INT, CompanyID INT DEFAULT 0
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE Sys_RoleAndUser (
  ID INT AUTO_INCREMENT PRIMARY KEY, RoleID INT, UserID INT, CompanyID INT DEFAULT 0
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE Sys_Permission (
  ID INT AUTO_INCREMENT PRIMARY KEY, Title VARCHAR(255), Url VARCHAR(500), PermissionId VARCHAR(100),
  DefaultPermission VARCHAR(10), Enable VARCHAR(10), Description VARCHAR(255), ParentID INT DEFAULT 0,
  UNIQUE KEY UQ_Sys_Permission_PermissionId (PermissionId)
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE Sys_RoleAndPermission (
  ID INT AUTO_INCREMENT PRIMARY KEY, RoleID INT, PermissionID INT, Operation VARCHAR(10), CompanyID INT DEFAULT 0
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE Sys_RoleAndResource (
  ID INT AUTO_INCREMENT PRIMARY KEY, Type VARCHAR(100), Resource VARCHAR(50), RoleID INT, Operation VARCHAR(10),
  IsAccess TINYINT(1) DEFAULT 0, CompanyID INT DEFAULT 0
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE Sys_Register (
  ID INT AUTO_INCREMENT PRIMARY KEY, CreatedDate TEXT, LicenseNumber TEXT, RegisterID TEXT, Password TEXT,
  CompanyName TEXT, SystemLicense TEXT, Days TEXT, Users TEXT
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE Sys_IncreaseNumbers (
  ID INT AUTO_INCREMENT PRIMARY KEY, Type INT, Constant VARCHAR(50), Variable VARCHAR(50), Length INT,
  IncreaseNumber INT DEFAULT 0, IsCycle TINYINT(1) DEFAULT 0, IsBeginZero TINYINT(1) DEFAULT 0, CompanyID INT DEFAULT 0
) DEFAULT CHARSET = utf8mb4;

CREATE VIEW View_UserRolePermission AS
  SELECT ru.UserID, ru.RoleID, ru.CompanyID, p.PermissionId AS PermissionName, rp.Operation AS Permission
  FROM Sys_RoleAndUser ru
  JOIN Sys_RoleAndPermission rp ON rp.RoleID = ru.RoleID
  JOIN Sys_Permission p ON p.ID = rp.PermissionID;

DELIMITER ;;

-- Generic procedures: each builds its statement from the fragments it is given (conditions come
-- without WHERE, sort orders without ORDER BY).

CREATE PROCEDURE SP_Table_SelectByParameters(IN `Tables` TEXT, IN `Columns` TEXT, IN `Condition` TEXT, IN `Sort` TEXT)
BEGIN
  SET @sql = CONCAT('SELECT ', IF(TRIM(IFNULL(`Columns`, '')) = '', '*', `Columns`), ' FROM ', `Tables`,
    IF(TRIM(IFNULL(`Condition`, '')) = '', '', CONCAT(' WHERE ', `Condition`)),
    IF(TRIM(IFNULL(`Sort`, '')) = '', '', CONCAT(' ORDER BY ', `Sort`)));
  PREPARE stmt FROM @sql; EXECUTE stmt; DEALLOCATE PREPARE stmt;
END;;

CREATE PROCEDURE SP_Table_Insert(OUT ReturnValue INT, IN `Table` TEXT, IN Fields TEXT, IN `Values` TEXT)
BEGIN
  SET @sql = CONCAT('INSERT INTO ', `Table`, '(', Fields, ') VALUES(', `Values`, ')');
  PREPARE stmt FROM @sql; EXECUTE stmt; DEALLOCATE PREPARE stmt;
  SET ReturnValue = LAST_INSERT_ID();
END;;

CREATE PROCEDURE SP_Table_Update(OUT ReturnValue INT, IN `Table` TEXT, IN Content TEXT, IN `Condition` TEXT)
BEGIN
  SET @sql = CONCAT('UPDATE ', `Table`, ' SET ', Content, IF(TRIM(IFNULL(`Condition`, '')) = '', '', CONCAT(' WHERE ', `Condition`)));
  PREPARE stmt FROM @sql; EXECUTE stmt;
  SET ReturnValue = ROW_COUNT();
  DEALLOCATE PREPARE stmt;
END;;

CREATE PROCEDURE SP_Table_Delete(OUT ReturnValue INT, IN `Table` TEXT, IN `Condition` TEXT)
BEGIN
  SET @sql = CONCAT('DELETE FROM ', `Table`, IF(TRIM(IFNULL(`Condition`, '')) = '', '', CONCAT(' WHERE ', `Condition`)));
  PREPARE stmt FROM @sql; EXECUTE stmt;
  SET ReturnValue = ROW_COUNT();
  DEALLOCATE PREPARE stmt;
END;;

-- One page (1-based PageIndex) of a table or view; OrderType true = descending.
CREATE PROCEDURE UP_GetRecordFromPage(IN tableName TEXT, IN orderFieldName TEXT, IN PageSize INT, IN PageIndex INT,
  IN IsCount BOOLEAN, IN OrderType BOOLEAN, IN strWhere TEXT)
BEGIN
  SET @where = IF(TRIM(IFNULL(strWhere, '')) = '', '', CONCAT(' WHERE ', strWhere));
  IF IsCount THEN
    SET @sql = CONCAT('SELECT COUNT(*) AS Total FROM ', tableName, @where);
  ELSE
    SET @sql = CONCAT('SELECT * FROM ', tableName, @where,
      IF(TRIM(IFNULL(orderFieldName, '')) = '', '', CONCAT(' ORDER BY ', orderFieldName, IF(OrderType, ' DESC', ' ASC'))),
      IF(IFNULL(PageSize, 0) <= 0, '', CONCAT(' LIMIT ', (GREATEST(IFNULL(PageIndex, 1), 1) - 1) * PageSize, ', ', PageSize)));
  END IF;
  PREPARE stmt FROM @sql; EXECUTE stmt; DEALLOCATE PREPARE stmt;
END;;

-- One row describing the paging of a table: the columns are named after ParsePageInfo.Fields
-- (tableName, totalRows, totalPages, pageSize, condition).
CREATE PROCEDURE UP_GetInfoFromPage(IN tableName TEXT, IN PageSize INT, IN `Condition` TEXT)
BEGIN
  SET @sql = CONCAT('SELECT COUNT(*) INTO @rows FROM ', tableName,
    IF(TRIM(IFNULL(`Condition`, '')) = '', '', CONCAT(' WHERE ', `Condition`)));
  PREPARE stmt FROM @sql; EXECUTE stmt; DEALLOCATE PREPARE stmt;
  SET @pages = IF(IFNULL(PageSize, 0) <= 0, 1, CEILING(@rows / PageSize));
  SELECT tableName AS tableName, CAST(@rows AS SIGNED) AS totalRows, CAST(@pages AS SIGNED) AS totalPages,
    PageSize AS pageSize, `Condition` AS `condition`;
END;;

-- Sys_Users. CreateDate, UpdateDate and DeleteDate are text: the creation time is kept as
-- yyyyMMddHHmmss, the layout the login page parses as the trial start.
CREATE PROCEDURE SP_Sys_Users_SelectAll()
BEGIN
  SELECT u.* FROM Sys_Users u ORDER BY u.ID;
END;;

CREATE PROCEDURE SP_Sys_Users_SelectByPK(IN ID INT)
BEGIN
  SELECT u.* FROM Sys_Users u WHERE u.ID = ID;
END;;

CREATE PROCEDURE SP_Sys_Users_SelectByCompanyID(IN CompanyID INT)
BEGIN
  SELECT u.*, CONCAT(IFNULL(u.FirstName, ''), ' ', IFNULL(u.LastName, '')) AS UserName
  FROM Sys_Users u WHERE u.CompanyID = CompanyID ORDER BY u.FirstName, u.LastName;
END;;

CREATE PROCEDURE SP_Sys_Users_SelectNoInGroupByCompanyID(IN CompanyID INT)
BEGIN
  SELECT u.*, CONCAT(IFNULL(u.FirstName, ''), ' ', IFNULL(u.LastName, '')) AS UserName
  FROM Sys_Users u
  WHERE u.CompanyID = CompanyID AND NOT EXISTS (SELECT 1 FROM Sys_RoleAndUser ru WHERE ru.UserID = u.ID);
END;;

-- IDs is a comma-wrapped list such as ',1,5,9,'.
CREATE PROCEDURE SP_Sys_Users_SelectByIDs(IN IDs TEXT)
BEGIN
  SELECT u.* FROM Sys_Users u WHERE IDs LIKE CONCAT('%,', u.ID, ',%');
END;;

CREATE PROCEDURE SP_Sys_Users_SelectByLoginNameAndCompanyID(IN LoginName VARCHAR(100), IN CompanyID INT)
BEGIN
  SELECT u.* FROM Sys_Users u WHERE UPPER(u.LoginName) = UPPER(LoginName) AND u.CompanyID = CompanyID;
END;;

CREATE PROCEDURE SP_Sys_Users_SelectByFirstNameAndLastNameAndEmailAddress(IN FirstName VARCHAR(100), IN LastName VARCHAR(100), IN EmailAddress VARCHAR(255))
BEGIN
  SELECT u.* FROM Sys_Users u
  WHERE u.FirstName = FirstName AND u.LastName = LastName AND IFNULL(u.EmailAddress, '') = IFNULL(EmailAddress, '');
END;;

-- Users are marked deleted, not removed: the pages filter on IsDelete = 0.
CREATE PROCEDURE SP_Sys_Users_DeleteByPK(IN ID INT)
BEGIN
  UPDATE Sys_Users u SET u.IsDelete = 1, u.IsActive = 0, u.DeleteDate = DATE_FORMAT(NOW(), '%Y%m%d%H%i%s') WHERE u.ID = ID;
END;;

CREATE PROCEDURE SP_Sys_Users_Insert(IN ID INT, IN CreateUserID INT, IN EmployeeId VARCHAR(50), IN LoginName VARCHAR(100),
  IN LoginPassword TEXT, IN FirstName VARCHAR(100), IN LastName VARCHAR(100), IN MiddleInitial VARCHAR(20), IN Title VARCHAR(100),
  IN Pager VARCHAR(50), IN CellPhone VARCHAR(50), IN EmailAddress VARCHAR(255), IN PhoneOffice VARCHAR(50), IN Ext VARCHAR(20),
  IN OfficeAddressLine1 VARCHAR(255), IN OfficeAddressLine2 VARCHAR(255), IN City VARCHAR(100), IN State VARCHAR(100),
  IN Zip VARCHAR(20), IN Country VARCHAR(100), IN MailStop VARCHAR(100), IN Notes TEXT, IN Specialty VARCHAR(255),
  IN CurrentStatus VARCHAR(100), IN IsActive BOOLEAN, IN IsDelete BOOLEAN, IN HomeAddressLine1 VARCHAR(255),
  IN HomeAddressLine2 VARCHAR(255), IN PrivateCity VARCHAR(100), IN PrivateState VARCHAR(100), IN PrivateZip VARCHAR(20),
  IN PrivateCountry VARCHAR(100), IN HomePhone1 VARCHAR(50), IN HomePhone2 VARCHAR(50), IN PrivateEmailAddress VARCHAR(255),
  IN CreateDate VARCHAR(50), IN UpdateDate VARCHAR(50), IN DeleteDate VARCHAR(50), IN Type INT, IN CompanyID INT,
  IN MessagePassword TEXT, IN CurrentStatusOfReason VARCHAR(255), IN Department VARCHAR(255), IN CurrentLocation VARCHAR(255),
  IN CurrentStatusRemark TEXT, IN SnppID INT, IN SmppID INT, IN MailServerID INT, IN PagerType VARCHAR(50),
  IN Division VARCHAR(255), IN BusinessUnitID INT)
BEGIN
  INSERT INTO Sys_Users (CreateUserID, EmployeeId, LoginName, LoginPassword, FirstName, LastName, MiddleInitial, Title, Pager,
    CellPhone, EmailAddress, PhoneOffice, Ext, OfficeAddressLine1, OfficeAddressLine2, City, State, Zip, Country, MailStop,
    Notes, Specialty, CurrentStatus, IsActive, IsDelete, HomeAddressLine1, HomeAddressLine2, PrivateCity, PrivateState,
    PrivateZip, PrivateCountry, HomePhone1, HomePhone2, PrivateEmailAddress, CreateDate, UpdateDate, DeleteDate, Type,
    CompanyID, MessagePassword, CurrentStatusOfReason, Department, CurrentLocation, CurrentStatusRemark, SnppID, SmppID,
    MailServerID, PagerType, Division, BusinessUnitID)
  VALUES (CreateUserID, EmployeeId, LoginName, LoginPassword, FirstName, LastName, MiddleInitial, Title, Pager,
    CellPhone, EmailAddress, PhoneOffice, Ext, OfficeAddressLine1, OfficeAddressLine2, City, State, Zip, Country, MailStop,
    Notes, Specialty, CurrentStatus, IFNULL(IsActive, 1), IFNULL(IsDelete, 0), HomeAddressLine1, HomeAddressLine2, PrivateCity,
    PrivateState, PrivateZip, PrivateCountry, HomePhone1, HomePhone2, PrivateEmailAddress,
    IF(IFNULL(CreateDate, '') = '', DATE_FORMAT(NOW(), '%Y%m%d%H%i%s'), CreateDate), UpdateDate, DeleteDate, IFNULL(Type, 0),
    IFNULL(CompanyID, 0), MessagePassword, CurrentStatusOfReason, Department, CurrentLocation, CurrentStatusRemark, SnppID,
    SmppID, MailServerID, PagerType, Division, BusinessUnitID);
  SELECT LAST_INSERT_ID() AS ID;
END;;

-- An empty LoginPassword or CreateDate keeps the stored one (the profile pages send '' to mean
-- "password unchanged").
CREATE PROCEDURE SP_Sys_Users_Update(INOUT ID INT, IN CreateUserID INT, IN EmployeeId VARCHAR(50), IN LoginName VARCHAR(100),
  IN LoginPassword TEXT, IN FirstName VARCHAR(100), IN LastName VARCHAR(100), IN MiddleInitial VARCHAR(20), IN Title VARCHAR(100),
  IN Pager VARCHAR(50), IN CellPhone VARCHAR(50), IN EmailAddress VARCHAR(255), IN PhoneOffice VARCHAR(50), IN Ext VARCHAR(20),
  IN OfficeAddressLine1 VARCHAR(255), IN OfficeAddressLine2 VARCHAR(255), IN City VARCHAR(100), IN State VARCHAR(100),
  IN Zip VARCHAR(20), IN Country VARCHAR(100), IN MailStop VARCHAR(100), IN Notes TEXT, IN Specialty VARCHAR(255),
  IN CurrentStatus VARCHAR(100), IN IsActive BOOLEAN, IN IsDelete BOOLEAN, IN HomeAddressLine1 VARCHAR(255),
  IN HomeAddressLine2 VARCHAR(255), IN PrivateCity VARCHAR(100), IN PrivateState VARCHAR(100), IN PrivateZip VARCHAR(20),
  IN PrivateCountry VARCHAR(100), IN HomePhone1 VARCHAR(50), IN HomePhone2 VARCHAR(50), IN PrivateEmailAddress VARCHAR(255),
  IN CreateDate VARCHAR(50), IN UpdateDate VARCHAR(50), IN DeleteDate VARCHAR(50), IN Type INT, IN CompanyID INT,
  IN MessagePassword TEXT, IN CurrentStatusOfReason VARCHAR(255), IN Department VARCHAR(255), IN CurrentLocation VARCHAR(255),
  IN CurrentStatusRemark TEXT, IN SnppID INT, IN SmppID INT, IN MailServerID INT, IN PagerType VARCHAR(50),
  IN Division VARCHAR(255), IN BusinessUnitID INT)
BEGIN
  UPDATE Sys_Users u SET u.CreateUserID = CreateUserID, u.EmployeeId = EmployeeId, u.LoginName = LoginName,
    u.LoginPassword = IF(IFNULL(LoginPassword, '') = '', u.LoginPassword, LoginPassword), u.FirstName = FirstName,
    u.LastName = LastName, u.MiddleInitial = MiddleInitial, u.Title = Title, u.Pager = Pager, u.CellPhone = CellPhone,
    u.EmailAddress = EmailAddress, u.PhoneOffice = PhoneOffice, u.Ext = Ext, u.OfficeAddressLine1 = OfficeAddressLine1,
    u.OfficeAddressLine2 = OfficeAddressLine2, u.City = City, u.State = State, u.Zip = Zip, u.Country = Country,
    u.MailStop = MailStop, u.Notes = Notes, u.Specialty = Specialty, u.CurrentStatus = CurrentStatus,
    u.IsActive = IFNULL(IsActive, u.IsActive), u.IsDelete = IFNULL(IsDelete, u.IsDelete), u.HomeAddressLine1 = HomeAddressLine1,
    u.HomeAddressLine2 = HomeAddressLine2, u.PrivateCity = PrivateCity, u.PrivateState = PrivateState, u.PrivateZip = PrivateZip,
    u.PrivateCountry = PrivateCountry, u.HomePhone1 = HomePhone1, u.HomePhone2 = HomePhone2,
    u.PrivateEmailAddress = PrivateEmailAddress, u.CreateDate = IF(IFNULL(CreateDate, '') = '', u.CreateDate, CreateDate),
    u.UpdateDate = IF(IFNULL(UpdateDate, '') = '', DATE_FORMAT(NOW(), '%Y%m%d%H%i%s'), UpdateDate), u.DeleteDate = DeleteDate,
    u.Type = IFNULL(Type, u.Type), u.CompanyID = IFNULL(CompanyID, u.CompanyID), u.MessagePassword = MessagePassword,
    u.CurrentStatusOfReason = CurrentStatusOfReason, u.Department = Department, u.CurrentLocation = CurrentLocation,
    u.CurrentStatusRemark = CurrentStatusRemark, u.SnppID = SnppID, u.SmppID = SmppID, u.MailServerID = MailServerID,
    u.PagerType = PagerType, u.Division = Division, u.BusinessUnitID = BusinessUnitID
  WHERE u.ID = ID;
END;;

CREATE PROCEDURE SP_Sys_Users_UpdateActiveByLoginName(IN LoginName VARCHAR(100), IN IsActive BOOLEAN, IN CompanyID INT)
BEGIN
  UPDATE Sys_Users u SET u.IsActive = IsActive WHERE UPPER(u.LoginName) = UPPER(LoginName) AND u.CompanyID = CompanyID;
END;;

CREATE PROCEDURE SP_Sys_Users_UpdateTypeByPK(IN Type INT, IN ID INT)
BEGIN
  UPDATE Sys_Users u SET u.Type = Type WHERE u.ID = ID;
END;;

CREATE PROCEDURE SP_Sys_Users_ChangePassword(IN ID INT, IN LoginPassword TEXT)
BEGIN
  UPDATE Sys_Users u SET u.LoginPassword = LoginPassword WHERE u.ID = ID;
END;;

-- Sys_Roles. Insert runs on every application start for each default role: a role that exists
-- (same Name and CompanyID) is not added again, its id is returned.
CREATE PROCEDURE SP_Sys_Roles_SelectByPK(IN ID INT)
BEGIN
  SELECT r.* FROM Sys_Roles r WHERE r.ID = ID;
END;;

CREATE PROCEDURE SP_Sys_Roles_SelectByCompanyID(IN CompanyID INT)
BEGIN
  SELECT r.* FROM Sys_Roles r WHERE r.CompanyID = CompanyID ORDER BY r.ID;
END;;

CREATE PROCEDURE SP_Sys_Roles_DeleteByPK(IN ID INT)
BEGIN
  DELETE FROM Sys_RoleAndPermission WHERE RoleID = ID;
  DELETE FROM Sys_RoleAndUser WHERE RoleID = ID;
  DELETE FROM Sys_Roles WHERE Sys_Roles.ID = ID;
END;;

CREATE PROCEDURE SP_Sys_Roles_Insert(IN ID INT, IN Name VARCHAR(100), IN Description VARCHAR(255), IN CreateUserID INT, IN CompanyID INT)
BEGIN
  DECLARE existing INT DEFAULT NULL;
  SELECT MIN(r.ID) INTO existing FROM Sys_Roles r WHERE r.Name = Name AND r.CompanyID = IFNULL(CompanyID, 0);
  IF existing IS NULL THEN
    INSERT INTO Sys_Roles (Name, Description, CreateUserID, CompanyID) VALUES (Name, Description, CreateUserID, IFNULL(CompanyID, 0));
    SET existing = LAST_INSERT_ID();
  END IF;
  SELECT existing AS ID;
END;;

CREATE PROCEDURE SP_Sys_Roles_Update(INOUT ID INT, IN Name VARCHAR(100), IN Description VARCHAR(255), IN CreateUserID INT, IN CompanyID INT)
BEGIN
  UPDATE Sys_Roles r SET r.Name = Name, r.Description = Description, r.CompanyID = IFNULL(CompanyID, r.CompanyID) WHERE r.ID = ID;
END;;

-- Sys_RoleAndUser
CREATE PROCEDURE SP_Sys_RoleAndUser_SelectByRoleID(IN RoleID INT)
BEGIN
  SELECT ru.*, r.Name AS RoleName FROM Sys_RoleAndUser ru JOIN Sys_Roles r ON r.ID = ru.RoleID WHERE ru.RoleID = RoleID;
END;;

CREATE PROCEDURE SP_Sys_RoleAndUser_SelectByUserID(IN UserID INT)
BEGIN
  SELECT ru.*, r.Name AS RoleName FROM Sys_RoleAndUser ru JOIN Sys_Roles r ON r.ID = ru.RoleID WHERE ru.UserID = UserID;
END;;

CREATE PROCEDURE SP_Sys_RoleAndUser_DeleteByRoleID(IN RoleID INT)
BEGIN
  DELETE FROM Sys_RoleAndUser WHERE Sys_RoleAndUser.RoleID = RoleID;
END;;

CREATE PROCEDURE SP_Sys_RoleAndUser_DeleteByUserID(IN UserID INT)
BEGIN
  DELETE FROM Sys_RoleAndUser WHERE Sys_RoleAndUser.UserID = UserID;
END;;

CREATE PROCEDURE SP_Sys_RoleAndUser_DeleteByUserIDAndRoleName(IN UserID INT, IN RoleName VARCHAR(100), IN CompanyID INT)
BEGIN
  DELETE FROM Sys_RoleAndUser WHERE Sys_RoleAndUser.UserID = UserID
    AND Sys_RoleAndUser.RoleID IN (SELECT r.ID FROM Sys_Roles r WHERE r.Name = RoleName AND r.CompanyID = CompanyID);
END;;

CREATE PROCEDURE SP_Sys_RoleAndUser_Insert(IN ID INT, IN RoleID INT, IN UserID INT, IN CompanyID INT)
BEGIN
  INSERT INTO Sys_RoleAndUser (RoleID, UserID, CompanyID) VALUES (RoleID, UserID, IFNULL(CompanyID, 0));
  SELECT LAST_INSERT_ID() AS ID;
END;;

-- The role is looked up by name within the company; nothing is added when there is no such role
-- or the user already has it.
CREATE PROCEDURE SP_Sys_RoleAndUser_InsertByRoleName(IN ID INT, IN RoleName VARCHAR(100), IN UserID INT, IN CompanyID INT)
BEGIN
  INSERT INTO Sys_RoleAndUser (RoleID, UserID, CompanyID)
  SELECT MIN(r.ID), UserID, CompanyID FROM Sys_Roles r
  WHERE r.Name = RoleName AND r.CompanyID = CompanyID
    AND NOT EXISTS (SELECT 1 FROM Sys_RoleAndUser ru WHERE ru.RoleID = r.ID AND ru.UserID = UserID)
  HAVING MIN(r.ID) IS NOT NULL;
END;;

-- Sys_Permission: filled from the menu and permission XML at every start (ModifyByPermissionId
-- adds or updates by PermissionId and returns the row's ID).
CREATE PROCEDURE SP_Sys_Permission_SelectAll()
BEGIN
  SELECT p.* FROM Sys_Permission p ORDER BY p.ID;
END;;

CREATE PROCEDURE SP_Sys_Permission_SelectByPK(IN ID INT)
BEGIN
  SELECT p.* FROM Sys_Permission p WHERE p.ID = ID;
END;;

CREATE PROCEDURE SP_Sys_Permission_SelectByPermissionId(IN PermissionID VARCHAR(100))
BEGIN
  SELECT p.* FROM Sys_Permission p WHERE p.PermissionId = PermissionID;
END;;

CREATE PROCEDURE SP_Sys_Permission_DeleteByPermissionId(IN PermissionID VARCHAR(100))
BEGIN
  DELETE FROM Sys_Permission WHERE Sys_Permission.PermissionId = PermissionID;
END;;

CREATE PROCEDURE SP_Sys_Permission_ModifyByPermissionId(IN ID INT, IN Title VARCHAR(255), IN Url VARCHAR(500),
  IN PermissionID VARCHAR(100), IN DefaultPermission VARCHAR(10), IN `Enable` VARCHAR(10), IN Description VARCHAR(255), IN ParentID INT)
BEGIN
  DECLARE existing INT DEFAULT NULL;
  SELECT MIN(p.ID) INTO existing FROM Sys_Permission p WHERE p.PermissionId = PermissionID;
  IF existing IS NULL THEN
    INSERT INTO Sys_Permission (Title, Url, PermissionId, DefaultPermission, Enable, Description, ParentID)
    VALUES (Title, Url, PermissionID, DefaultPermission, `Enable`, Description, IFNULL(ParentID, 0));
    SET existing = LAST_INSERT_ID();
  ELSE
    UPDATE Sys_Permission p SET p.Title = Title, p.Url = Url, p.DefaultPermission = DefaultPermission, p.Enable = `Enable`,
      p.Description = Description, p.ParentID = IFNULL(ParentID, 0) WHERE p.ID = existing;
  END IF;
  SELECT existing AS ID;
END;;

CREATE PROCEDURE SP_Sys_Permission_Insert(IN ID INT, IN Title VARCHAR(255), IN Url VARCHAR(500),
  IN PermissionID VARCHAR(100), IN DefaultPermission VARCHAR(10), IN `Enable` VARCHAR(10), IN Description VARCHAR(255), IN ParentID INT)
BEGIN
  INSERT INTO Sys_Permission (Title, Url, PermissionId, DefaultPermission, Enable, Description, ParentID)
  VALUES (Title, Url, PermissionID, DefaultPermission, `Enable`, Description, IFNULL(ParentID, 0));
  SELECT LAST_INSERT_ID() AS ID;
END;;

-- Sys_RoleAndPermission: PermissionName is Sys_Permission.PermissionId.
CREATE PROCEDURE SP_Sys_RoleAndPermission_SelectByRoleID(IN RoleID INT)
BEGIN
  SELECT rp.*, p.PermissionId AS PermissionName FROM Sys_RoleAndPermission rp
  JOIN Sys_Permission p ON p.ID = rp.PermissionID WHERE rp.RoleID = RoleID;
END;;

CREATE PROCEDURE SP_Sys_RoleAndPermission_DeleteByRoleID(IN RoleID INT)
BEGIN
  DELETE FROM Sys_RoleAndPermission WHERE Sys_RoleAndPermission.RoleID = RoleID;
END;;

CREATE PROCEDURE SP_Sys_RoleAndPermission_Insert(IN ID INT, IN RoleID INT, IN PermissionID INT, IN Operation VARCHAR(10), IN CompanyID INT)
BEGIN
  INSERT INTO Sys_RoleAndPermission (RoleID, PermissionID, Operation, CompanyID) VALUES (RoleID, PermissionID, Operation, IFNULL(CompanyID, 0));
  SELECT LAST_INSERT_ID() AS ID;
END;;

CREATE PROCEDURE SP_Sys_RoleAndPermission_InsertByPermissionName(IN ID INT, IN RoleID INT, IN PermissionName VARCHAR(100),
  IN Operation VARCHAR(10), IN CompanyID INT)
BEGIN
  INSERT INTO Sys_RoleAndPermission (RoleID, PermissionID, Operation, CompanyID)
  SELECT RoleID, p.ID, Operation, IFNULL(CompanyID, 0) FROM Sys_Permission p WHERE p.PermissionId = PermissionName;
END;;

CREATE PROCEDURE SP_View_UserRolePermission_SelectByUserIDAndPermissionName(IN UserID INT, IN PermissionName VARCHAR(100))
BEGIN
  SELECT v.* FROM View_UserRolePermission v WHERE v.UserID = UserID AND v.PermissionName = PermissionName;
END;;

-- Sys_Register: every column holds an encrypted string.
CREATE PROCEDURE SP_Sys_Register_SelectAll()
BEGIN
  SELECT g.* FROM Sys_Register g ORDER BY g.ID;
END;;

CREATE PROCEDURE SP_Sys_Register_SelectByPK(IN ID INT)
BEGIN
  SELECT g.* FROM Sys_Register g WHERE g.ID = ID;
END;;

CREATE PROCEDURE SP_Sys_Register_DeleteByPK(IN ID INT)
BEGIN
  DELETE FROM Sys_Register WHERE Sys_Register.ID = ID;
END;;

CREATE PROCEDURE SP_Sys_Register_Insert(IN ID INT, IN CreatedDate TEXT, IN LicenseNumber TEXT, IN RegisterID TEXT, IN Password TEXT,
  IN CompanyName TEXT, IN SystemLicense TEXT, IN Days TEXT, IN Users TEXT)
BEGIN
  INSERT INTO Sys_Register (CreatedDate, LicenseNumber, RegisterID, Password, CompanyName, SystemLicense, Days, Users)
  VALUES (CreatedDate, LicenseNumber, RegisterID, Password, CompanyName, SystemLicense, Days, Users);
  SELECT LAST_INSERT_ID() AS ID;
END;;

CREATE PROCEDURE SP_Sys_Register_Update(INOUT ID INT, IN CreatedDate TEXT, IN LicenseNumber TEXT, IN RegisterID TEXT, IN Password TEXT,
  IN CompanyName TEXT, IN SystemLicense TEXT, IN Days TEXT, IN Users TEXT)
BEGIN
  UPDATE Sys_Register g SET g.CreatedDate = CreatedDate, g.LicenseNumber = LicenseNumber, g.RegisterID = RegisterID,
    g.Password = Password, g.CompanyName = CompanyName, g.SystemLicense = SystemLicense, g.Days = Days, g.Users = Users
  WHERE g.ID = ID;
END;;

-- Sys_IncreaseNumbers: one row per (Type, CompanyID) holding the last number given out.
CREATE PROCEDURE SP_Sys_IncreaseNumbers_SelectByTypeAndCompanyID(IN Type INT, IN CompanyID INT)
BEGIN
  SELECT n.* FROM Sys_IncreaseNumbers n WHERE n.Type = Type AND n.CompanyID = CompanyID;
END;;

CREATE PROCEDURE SP_Sys_IncreaseNumbers_DeleteByTypeAndCompanyID(IN Type INT, IN CompanyID INT)
BEGIN
  DELETE FROM Sys_IncreaseNumbers WHERE Sys_IncreaseNumbers.Type = Type AND Sys_IncreaseNumbers.CompanyID = CompanyID;
END;;

CREATE PROCEDURE SP_Sys_IncreaseNumbers_Insert(IN ID INT, IN Type INT, IN Constant VARCHAR(50), IN Variable VARCHAR(50), IN Length INT,
  IN IncreaseNumber INT, IN IsCycle BOOLEAN, IN IsBeginZero BOOLEAN, IN CompanyID INT)
BEGIN
  INSERT INTO Sys_IncreaseNumbers (Type, Constant, Variable, Length, IncreaseNumber, IsCycle, IsBeginZero, CompanyID)
  VALUES (Type, Constant, Variable, Length, IFNULL(IncreaseNumber, 0), IFNULL(IsCycle, 0), IFNULL(IsBeginZero, 0), IFNULL(CompanyID, 0));
  SELECT LAST_INSERT_ID() AS ID;
END;;

DELIMITER ;

-- ---------------------------------------------------------------------------------------------
-- Inventory, operations, issues, projects, licences, compliance, credential safe
-- Dates are DATETIME, money and sizes DECIMAL, flags TINYINT(1) (read back as Boolean),
-- encrypted values TEXT.
-- ---------------------------------------------------------------------------------------------

CREATE TABLE CO_Country (
  ID INT AUTO_INCREMENT PRIMARY KEY, Name VARCHAR(255), Symbol VARCHAR(255), Description TEXT
) DEFAULT CHARSET = utf8mb4;
-- The vendor form and the state list pick this country by name (PublicData.americaName).
INSERT INTO CO_Country (Name, Symbol, Description) VALUES ('United States of America', 'USA', '');

CREATE TABLE CO_State (
  ID INT AUTO_INCREMENT PRIMARY KEY, CountryID INT, Name VARCHAR(255), Abbreviation VARCHAR(255), Description TEXT
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE CO_Currency (
  ID INT AUTO_INCREMENT PRIMARY KEY, Symbol VARCHAR(50), Name VARCHAR(255), Remark VARCHAR(255)
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE CO_Contactor (
  ContactorID INT AUTO_INCREMENT PRIMARY KEY, ContactorTypeID INT, OrganizationName VARCHAR(255), AddressLine1 VARCHAR(255),
  AddressLine2 VARCHAR(255), City VARCHAR(255), State VARCHAR(255), Country VARCHAR(255), Zip VARCHAR(255), Division VARCHAR(255),
  `Group` VARCHAR(255), Email VARCHAR(255), Pager VARCHAR(255), URL VARCHAR(255), PhoneOfficeAndExtension VARCHAR(255),
  Phone1 VARCHAR(255), Ext1 VARCHAR(255), Phone2 VARCHAR(255), Ext2 VARCHAR(255), ServiceType INT, Prequalified TINYINT(1) DEFAULT 0,
  PrequalifiedOn DATETIME, NextReviewDate DATETIME, Status VARCHAR(255), StatusDate DATETIME, License VARCHAR(255), TIN VARCHAR(255),
  Rating VARCHAR(255), Notes TEXT, CreatedDate DATETIME, ModifiedDate DATETIME, CreatedBy INT, ModifiedBy INT
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE CO_ServiceTypes (
  ServiceTypeID INT AUTO_INCREMENT PRIMARY KEY, ServiceTypeName VARCHAR(255), Description TEXT
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE CO_Products (
  ProductID INT AUTO_INCREMENT PRIMARY KEY, VendorID INT, ProductName VARCHAR(255), ProductSuit VARCHAR(255),
  ProductVersion VARCHAR(255), ProductEdition VARCHAR(255), ProductPatchLevel VARCHAR(255), ProductReleaseDate DATETIME,
  PurchaseDate DATETIME, ProductDescription TEXT, Notes TEXT, PONumber VARCHAR(255), CreatedBy INT, CreatedDate DATETIME,
  ModifiedBy INT, ModifiedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE CO_ProductKeys (
  ProductKeyID INT AUTO_INCREMENT PRIMARY KEY, ProductID INT, ProductCode TEXT, Description TEXT, ExpiryDate DATETIME,
  ProductKey TEXT, Notes TEXT, CreatedBy INT, ModifiedBy INT
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE CO_TechnicalSupport (
  TechnicalSupportID INT AUTO_INCREMENT PRIMARY KEY, ProductID INT, CustomerIdentificationNumber TEXT, WebLink VARCHAR(255),
  LoginID TEXT, Password TEXT, CompanyCode TEXT, SupportType VARCHAR(255), SupportCode TEXT, SLA VARCHAR(255),
  SupportDescription TEXT, Notes TEXT, ContactorID INT, CreatedBy INT, UpdatedBy INT
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE CO_Documentations (
  DocumentationID INT AUTO_INCREMENT PRIMARY KEY, DocumentName VARCHAR(255), VirtualPath VARCHAR(500), FoldTypeID INT,
  RelatedID INT, Note TEXT, Documentation LONGBLOB
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE CO_DocumentLibrary (
  ID INT AUTO_INCREMENT PRIMARY KEY, ProductId INT, DocumentType VARCHAR(255), DocumentName VARCHAR(255), Description TEXT,
  Notes TEXT, CreatedBy INT, CreatedDate DATETIME, UpdatedBy INT, UpdatedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE CO_Category (
  ID INT AUTO_INCREMENT PRIMARY KEY, Category VARCHAR(255), Notes TEXT
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE CO_Compliance (
  ID INT AUTO_INCREMENT PRIMARY KEY, Compliance VARCHAR(255), Description TEXT
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE CO_ProjectDetail (
  ID INT AUTO_INCREMENT PRIMARY KEY, SystemType VARCHAR(50), DatabaseDetailID INT, ServerID INT, ApplicationID INT,
  ProjectName VARCHAR(255), Description TEXT, Category VARCHAR(255), Priority VARCHAR(50), ProjectOwnerID INT, Status VARCHAR(50),
  PlannedStartDate DATETIME, PlannedFinishDate DATETIME, ActualStartDate DATETIME, ActualFinishDate DATETIME, Notes TEXT,
  CreatedBy INT, CreatedDate DATETIME, UpdatedBy INT, UpdatedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE CO_ProjectActivities (
  ID INT AUTO_INCREMENT PRIMARY KEY, ProjectDetailID INT, TaskName VARCHAR(255), Priority VARCHAR(50), AssignedToID INT,
  Progress DECIMAL(18,2), Status VARCHAR(50), TargetStartDate DATETIME, TargetEndDate DATETIME, ActualStartDate DATETIME,
  ActualEndDate DATETIME, Alert TINYINT(1) DEFAULT 0, AlertDate DATETIME, NotifyTo TEXT, AlertMessage TEXT, Description TEXT,
  Notes TEXT, IsSystemSend TINYINT(1) DEFAULT 0, AlertSendTime INT DEFAULT 0, CreatedBy INT, CreatedDate DATETIME, UpdatedBy INT,
  UpdatedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE CO_DatabaseDetailAndApplications (
  ID INT AUTO_INCREMENT PRIMARY KEY, DatabaseDetailID INT, ApplicationID INT
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE CL_ContactList (
  ContactID INT AUTO_INCREMENT PRIMARY KEY, SystemUserID INT, ContactType VARCHAR(255), ContactSubType VARCHAR(255),
  FirstName VARCHAR(255), LastName VARCHAR(255), Title VARCHAR(255), Specialty VARCHAR(255), BusinessUnitID INT,
  Division VARCHAR(255), Department VARCHAR(255), Location VARCHAR(255), Pager VARCHAR(255), MobilePhone VARCHAR(255),
  Fax VARCHAR(255), CompanyName VARCHAR(255), EmailAddress VARCHAR(255), PhoneOffice VARCHAR(255), Ext VARCHAR(255),
  OfficeAddressLine1 VARCHAR(255), OfficeAddressLine2 VARCHAR(255), City VARCHAR(255), State VARCHAR(255), Zip VARCHAR(255),
  Country VARCHAR(255), MailStop VARCHAR(255), URL VARCHAR(255), Notes TEXT, CreatedBy INT, CreatedDate DATETIME,
  UpdatedBy INT, UpdatedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IL_IssueDetails (
  ID INT AUTO_INCREMENT PRIMARY KEY, SystemType VARCHAR(50), DatabaseDetailID INT, ServerID INT, ApplicationID INT,
  IssueName VARCHAR(255), IssueDescription TEXT, IssueCategory VARCHAR(255), Severity VARCHAR(50), Priority VARCHAR(50),
  DateReported DATETIME, ReportedByID INT, Status VARCHAR(50), AssignedToID INT, TargetDate DATETIME, DateResolved DATETIME,
  ImpactAssessment TEXT, Notes TEXT, CreatedBy INT, CreatedDate DATETIME, UpdatedBy INT, UpdatedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IL_IssueDetailsLog (
  ID INT AUTO_INCREMENT PRIMARY KEY, IssueDetailID INT, DeletedLogDate DATETIME, UpdatedLogDate DATETIME, LogBy INT,
  SystemType VARCHAR(50), DatabaseDetailID INT, ServerID INT, ApplicationID INT, IssueName VARCHAR(255), IssueDescription TEXT,
  IssueCategory VARCHAR(255), Severity VARCHAR(50), Priority VARCHAR(50), DateReported DATETIME, ReportedByID INT,
  Status VARCHAR(50), AssignedToID INT, DateResolved DATETIME, TargetDate DATETIME, Notes TEXT, ImpactAssessment TEXT,
  CreatedDate DATETIME, CreatedBy INT, UpdatedDate DATETIME, UpdatedBy INT
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IL_FollowUpActivities (
  ID INT AUTO_INCREMENT PRIMARY KEY, IssueDetailID INT, ActivityTitle VARCHAR(255), ActivityStatus VARCHAR(50), Priority VARCHAR(50),
  Recurrence VARCHAR(255), Alert TINYINT(1) DEFAULT 0, AlertDate DATETIME, AlertMessage TEXT, NotifyTo TEXT, AssignedBy INT,
  AssignedToID INT, CompletedByID INT, Description TEXT, PlannedStartDate DATETIME, PlannedEndDate DATETIME,
  ActualStartDate DATETIME, ActualEndDate DATETIME, Notes TEXT, IsSystemSend TINYINT(1) DEFAULT 0, AlertSendTime INT DEFAULT 0,
  CreatedBy INT, CreatedDate DATETIME, UpdatedBy INT, UpdatedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IL_IssueResolution (
  ID INT AUTO_INCREMENT PRIMARY KEY, IssueDetailID INT, Summary VARCHAR(255), Description TEXT, ResolvedDate DATETIME, Notes TEXT,
  CreatedBy INT, CreatedDate DATETIME, UpdatedBy INT, UpdatedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IL_LessonsLearned (
  ID INT AUTO_INCREMENT PRIMARY KEY, IssueDetailID INT, Summary VARCHAR(255), Description TEXT, Recommendations TEXT, Notes TEXT,
  CreatedBy INT, CreatedDate DATETIME, UpdatedBy INT, UpdatedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE APP_Applications (
  APPID INT AUTO_INCREMENT PRIMARY KEY, ApplicationName VARCHAR(255), ProductID INT, PatchLevel VARCHAR(255), PatchedOnDate DATETIME,
  BusinessCategoryID INT, ApplicationFuncation VARCHAR(255), Priority VARCHAR(50), BusinessUnitID INT, BusinessOwnerID INT,
  ITOwnerID INT, ApplicationManagerID INT, PrimarySupportUserID INT, SecondarySupportUserID INT, Status VARCHAR(50),
  GoLiveDate DATETIME, DecommissionedOn DATETIME, Description TEXT, Notes TEXT, CreatedBy INT, CreatedDate DATETIME,
  UpdatedBy INT, UpdatedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE APP_Architecture (
  ID INT AUTO_INCREMENT PRIMARY KEY, ArchitectureType VARCHAR(255), SubType VARCHAR(255), Detail TEXT,
  DevelopmentPlatform VARCHAR(255), PlatformVersion VARCHAR(255), SDK VARCHAR(255), Notes TEXT, CreatedBy INT, UpdatedBy INT
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE App_LicenseModelType (
  TypeId INT AUTO_INCREMENT PRIMARY KEY, Type VARCHAR(255), Description TEXT
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE App_LicenseModels (
  LicenseModelID INT AUTO_INCREMENT PRIMARY KEY, ModelName VARCHAR(255), ModelTypeID INT, ContactorID INT, ProductID INT,
  SoftwareEdition VARCHAR(255), Version VARCHAR(255), ModelDescription TEXT, CreatedBy INT, UpdatedBy INT
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE APP_Licenses (
  LicenseID INT AUTO_INCREMENT PRIMARY KEY, LicenseModelID INT, PurchaseType VARCHAR(255), PurchasedOn DATETIME,
  TerminatedOn DATETIME, PurchaseExpiresOn DATETIME, AmountPaid DECIMAL(18,2) NOT NULL DEFAULT 0, NextPurchaseDate DATETIME,
  MaintenanceSupportAgreement TINYINT(1) DEFAULT 0, MaintenanceSupportCost DECIMAL(18,2) NOT NULL DEFAULT 0,
  MaintenanceRenewalDetail TEXT, LicenseTerm VARCHAR(255), NextRenawalDate DATETIME, Status VARCHAR(50), Platform VARCHAR(255),
  Unit INT NOT NULL DEFAULT 0, MultiplyingFactor DECIMAL(18,2) NOT NULL DEFAULT 0, Maintenance VARCHAR(255),
  ToalLicenses VARCHAR(255), Notes TEXT, Documents TEXT, ContractID INT, PONumber VARCHAR(255), CreatedBy INT, UpdatedBy INT
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE APP_LicenseRenewals (
  RenewalID INT AUTO_INCREMENT PRIMARY KEY, LicenseModelID INT, LicenseTerm VARCHAR(255), RenewalType VARCHAR(255),
  RenewedOn DATETIME, Amount DECIMAL(18,2) NOT NULL DEFAULT 0, NextRenewalDate DATETIME, Unit INT NOT NULL DEFAULT 0,
  MultiplyingFactor DECIMAL(18,2) NOT NULL DEFAULT 0, PONumber VARCHAR(255), ContractID VARCHAR(255), Notes TEXT
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE APP_LicenseUsage (
  UsageID INT AUTO_INCREMENT PRIMARY KEY, LicenseModelID INT, ServerID INT, BusinessUnitID INT, ITOwnerID INT,
  InstallatedOn DATETIME, Status VARCHAR(50), Unit INT DEFAULT 0, MultiplyingFactor DECIMAL(18,2) DEFAULT 0,
  TotalLicenses DECIMAL(18,2) DEFAULT 0, InstallationType VARCHAR(255), Notes TEXT, CreatedBy INT, CreatedDate DATETIME,
  UpdatedBy INT, UpdatedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE DB_DBMSType (
  ID INT AUTO_INCREMENT PRIMARY KEY, DBVendor VARCHAR(255), DBMS VARCHAR(255), Notes TEXT
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE DB_BusinessUnits (
  UnitTypeID INT AUTO_INCREMENT PRIMARY KEY, Division VARCHAR(255), Department VARCHAR(255), `Group` VARCHAR(255), Notes TEXT
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE DB_DatabaseDetail (
  ID INT AUTO_INCREMENT PRIMARY KEY, DBMSTypeID INT, InstanceName VARCHAR(255), DatabaseName VARCHAR(255), ServerNameID INT,
  Cluster TINYINT(1) DEFAULT 0, InstanceRole VARCHAR(255), InstanceSize DECIMAL(18,2), DatabaseRole VARCHAR(255),
  ArchiveLogMode TINYINT(1) DEFAULT 0, DatabaseSize DECIMAL(18,2), DatabaseVersion VARCHAR(255), DatabaseEdition VARCHAR(255),
  PatchLevel VARCHAR(255), PatchedOn DATETIME, DatabaseType VARCHAR(255), DatabaseCategory VARCHAR(255), Priority VARCHAR(50),
  CommissionedOn DATETIME, DecommissionedOn DATETIME, DBAGroupName VARCHAR(255), DBAGroupLocation VARCHAR(255), ITOwnerID INT,
  PrimaryDBAID INT, SecondaryDBAID INT, TertiaryDBAID INT, ParentDatabase INT, Status VARCHAR(50), Notes TEXT,
  CreatedBy INT, CreatedDate DATETIME, UpdatedBy INT, UpdatedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE DB_DisasterRecoveryPlan (
  ID INT AUTO_INCREMENT PRIMARY KEY, DatabaseDetailID INT, DRCategory VARCHAR(255), DRSLA VARCHAR(255), DataTolerance VARCHAR(255),
  DRSource VARCHAR(255), DRLocation VARCHAR(255), TargetServerID INT, DatabaseToolID INT, OSToolID INT, NetworkToolID INT,
  ApplicationToolID INT, RecoveryBeginDate DATETIME, RecoveryBeginTime DATETIME, RecoveryEndDate DATETIME,
  RecoveryEndTime DATETIME, Notes TEXT, CreatedBy INT, CreatedDate DATETIME, UpdatedBy INT, UpdatedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE DB_MTTRActivity (
  ID INT AUTO_INCREMENT PRIMARY KEY, DatabaseDetailID INT, Frequency VARCHAR(255), ActivityType VARCHAR(255), TestDate DATETIME,
  NextTestDate DATETIME, RestoreSource VARCHAR(255), DatabaseSize DECIMAL(18,2), RestoreMethod VARCHAR(255),
  RecoveryBeginDate DATETIME, RecoveryBeginTime DATETIME, RecoveryEndDate DATETIME, RecoveryEndTime DATETIME, MTTR VARCHAR(50),
  Notes TEXT, CreatedBy INT, CreatedDate DATETIME, UpdatedBy INT, UpdatedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE DB_DBMSBackups (
  ID INT AUTO_INCREMENT PRIMARY KEY, DatabaseDetailID INT, BackupMethod VARCHAR(255), BackupType VARCHAR(255),
  Recurrence VARCHAR(255), Frequency VARCHAR(255), Day VARCHAR(50), Month VARCHAR(50), BackupMedia VARCHAR(255),
  BackupDuration VARCHAR(255), BackupSoftwareID INT, MediaManagementSoftwareID INT, BackupCompressionSoftwareID INT,
  StartDate DATETIME, StartTime DATETIME, EndDate DATETIME, EndTime DATETIME, BackupRetentionPeriod INT, Notes TEXT,
  CreatedBy INT, CreatedDate DATETIME, UpdatedBy INT, UpdatedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE DB_DBMSJobs (
  ID INT AUTO_INCREMENT PRIMARY KEY, DatabaseDetailID INT, Title VARCHAR(255), Description TEXT, Importance VARCHAR(255),
  JobType VARCHAR(255), PrivilegesRequired VARCHAR(255), RuntimeResourceUsage VARCHAR(255), HostServerID INT,
  Recurrence VARCHAR(255), Frequency VARCHAR(255), Day VARCHAR(50), Month VARCHAR(50), StartDate DATETIME, StartTime DATETIME,
  EndDate DATETIME, EndTime DATETIME, NetTime VARCHAR(50), Notes TEXT, CreatedBy INT, CreatedDate DATETIME, UpdatedBy INT,
  UpdatedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE OS_Server (
  ServerID INT AUTO_INCREMENT PRIMARY KEY, ServerName VARCHAR(255), Alias VARCHAR(255), IPAddress VARCHAR(255), OS VARCHAR(255),
  OSVersion VARCHAR(255), OSPatchLevel VARCHAR(255), ServicePack VARCHAR(255), ServerArchitecture VARCHAR(255),
  CPUType VARCHAR(255), NumberofCPUs INT, CPUCores VARCHAR(255), CPUSerialNumber VARCHAR(255), CPUConfiguration VARCHAR(255),
  PhysicalMemory DECIMAL(18,2), VirtualMemory DECIMAL(18,2), ServerFunction VARCHAR(255), ServerUsage VARCHAR(255),
  Priority VARCHAR(50), PatchedOn DATETIME, ServerModel VARCHAR(255), AssetNumber VARCHAR(255), SerialNumber VARCHAR(255),
  ServerLocation VARCHAR(255), Size VARCHAR(255), Grid VARCHAR(255), Slot VARCHAR(255), Console VARCHAR(255),
  StorageType VARCHAR(255), RAIDLevel VARCHAR(255), StorageCapacity DECIMAL(18,2), Status VARCHAR(50), CommissionedOn DATETIME,
  DecommissionedOn DATETIME, ServerVendorID INT, BusinessUnitID INT, BusinessCategoryID INT, BusinessOwnerID INT, ITOwnerID INT,
  ManagedBy INT, PrimarySystemAdmin INT, SecondarySystemAdmin INT, Notes TEXT, CreatedBy INT, CreatedDate DATETIME,
  UpdatedBy INT, UpdatedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE FZ_DBASafe (
  ID INT AUTO_INCREMENT PRIMARY KEY, SystemType VARCHAR(50), DatabaseDetailID INT, ServerID INT, ApplicationID INT,
  SystemSubType VARCHAR(255), UserType VARCHAR(255), LoginID TEXT, Password TEXT, PaswordHint01 TEXT, PaswordHint02 TEXT,
  PaswordHint03 TEXT, Notes TEXT, CreatedBy INT, CreatedDate DATETIME, UpdatedBy INT, UpdatedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE FZ_SecureElements (
  ID INT AUTO_INCREMENT PRIMARY KEY, SystemType VARCHAR(50), DatabaseDetailID INT, ServerID INT, ApplicationID INT,
  Description1 TEXT, Description2 TEXT, Description3 TEXT, Description4 TEXT, Description5 TEXT, Description6 TEXT,
  Description7 TEXT, Description8 TEXT, Description9 TEXT, Description10 TEXT, SecureElement01 TEXT, SecureElement02 TEXT,
  SecureElement03 TEXT, SecureElement04 TEXT, SecureElement05 TEXT, SecureElement06 TEXT, SecureElement07 TEXT,
  SecureElement08 TEXT, SecureElement09 TEXT, SecureElement10 TEXT, Notes TEXT, CreatedBy INT, CreatedDate DATETIME,
  UpdatedBy INT, UpdatedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE FZ_DataGrowthTracking (
  ID INT AUTO_INCREMENT PRIMARY KEY, DatabaseDetailID INT, Date DATETIME, Time DATETIME, DatabaseAllocatedMemory DECIMAL(18,2),
  DatabaseActualMemoryUsage DECIMAL(18,2), DatabaseAllocatedIndexSize DECIMAL(18,2), DatabaseActualIndexSize DECIMAL(18,2),
  DatabaseAllocatedLogSize DECIMAL(18,2), DatabaseActualLogSize DECIMAL(18,2), DatabaseAllocatedDataFiles DECIMAL(18,2),
  DatabaseActualDataFiles DECIMAL(18,2), DatabaseTotalAllocatedSpace DECIMAL(18,2), DatabaseActualUsedSpace DECIMAL(18,2),
  ListOfFastlyGrowingTablespaces TEXT, ListOfFastlyGrowingTables TEXT, ListOfFastlyGrowingIndexes TEXT, CreatedBy INT,
  CreatedDate DATETIME, UpdatedBy INT, UpdatedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE FZ_Finding (
  ID INT AUTO_INCREMENT PRIMARY KEY, ComplianceID INT, Findings TEXT, Recommendations TEXT, Resolution TEXT,
  ResolutionStatus VARCHAR(255)
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE FZ_DataAcquisition (
  ID INT AUTO_INCREMENT PRIMARY KEY, DatabaseDetailID INT, DataSourceName VARCHAR(255), DataSourceDescription TEXT,
  AcquistionMethod VARCHAR(255), Frequency VARCHAR(255), DataAcquistionEvent VARCHAR(255), AcquisitionStartDate DATETIME,
  AcquisitionEndDate DATETIME, Notes TEXT, CreatedBy INT, CreatedDate DATETIME, UpdatedBy INT, UpdatedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE FZ_DataArchive (
  ID INT AUTO_INCREMENT PRIMARY KEY, DatabaseDetailID INT, ArchiveMethod VARCHAR(255), Descripton TEXT, ReasonToArchive VARCHAR(255),
  ArchiveFrequency VARCHAR(255), ArchiveJobTitle VARCHAR(255), VendorNameID INT, ProductNameID INT, ArchiveMediaVendorID INT,
  ArchiveMediaProductID INT, ArchiveStartDate DATETIME, ArchiveStartTime DATETIME, ArchiveEndDate DATETIME,
  ArchiveEndTime DATETIME, NextArchiveDueDate DATETIME, DataArchived DECIMAL(18,2), DataDescription TEXT,
  ArchiveMedia VARCHAR(255), ArchiveFormat VARCHAR(255), OnlineAvailability TINYINT(1) DEFAULT 0, DataRetrievalMethod VARCHAR(255),
  Notes TEXT, CreatedBy INT, CreatedDate DATETIME, UpdatedBy INT, UpdatedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE FZ_DataPurging (
  ID INT AUTO_INCREMENT PRIMARY KEY, DatabaseDetailID INT, PurgeJobTitle VARCHAR(255), PurgeMethod VARCHAR(255), Descripton TEXT,
  ReasonToPurge VARCHAR(255), PurgeFrequency VARCHAR(255), VendorNameID INT, ProductNameID INT, PurgeStartDate DATETIME,
  PurgeStartTime DATETIME, PurgeEndDate DATETIME, PurgeEndTime DATETIME, NextPurgeDueDate DATETIME, DataPurged DECIMAL(18,2),
  DataDescription TEXT, PurgeMedia VARCHAR(255), Notes TEXT, CreatedBy INT, CreatedDate DATETIME, UpdatedBy INT,
  UpdatedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE FZ_DataRetention (
  ID INT AUTO_INCREMENT PRIMARY KEY, DatabaseDetailID INT, DataRetentionCategory VARCHAR(255), DataDescription TEXT,
  DataRetentionReason TEXT, ComplianceID INT, DataRetentionPeriod INT, DataRetentionPeriodUnit VARCHAR(50),
  DataTobeRetainedBy DATETIME, Notes TEXT, CreatedBy INT, CreatedDate DATETIME, UpdatedBy INT, UpdatedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE FZ_RegulatoryCompliance (
  ID INT AUTO_INCREMENT PRIMARY KEY, DatabaseDetailID INT, ComplianceID INT, RegulatedBy VARCHAR(255), AuditType VARCHAR(255),
  AuditorOrganization VARCHAR(255), AuditorName VARCHAR(255), AuditDate DATETIME, NextDueDate DATETIME, OutcomeOfAudit TEXT,
  ProductUsedForComplianceID INT, Notes TEXT, CreatedBy INT, CreatedDate DATETIME, UpdatedBy INT, UpdatedDate DATETIME
) DEFAULT CHARSET = utf8mb4;

-- What the issue and project pickers page through: the row with the names of its database, the
-- application's product and its own server, which their search conditions name.
CREATE VIEW View_IL_IssueDetails AS
  SELECT iss.*, det.DatabaseName, app_pro.ProductName, srv.ServerName
  FROM IL_IssueDetails iss LEFT JOIN DB_DatabaseDetail det ON iss.DatabaseDetailID = det.ID
  LEFT JOIN APP_Applications app ON app.APPID = iss.ApplicationID LEFT JOIN CO_Products app_pro ON app.ProductID = app_pro.ProductID
  LEFT JOIN OS_Server srv ON srv.ServerID = iss.ServerID;

CREATE VIEW View_CO_ProjectDetail AS
  SELECT pro.*, det.DatabaseName, app_pro.ProductName, srv.ServerName
  FROM CO_ProjectDetail pro LEFT JOIN DB_DatabaseDetail det ON pro.DatabaseDetailID = det.ID
  LEFT JOIN APP_Applications app ON app.APPID = pro.ApplicationID LEFT JOIN CO_Products app_pro ON app.ProductID = app_pro.ProductID
  LEFT JOIN OS_Server srv ON srv.ServerID = pro.ServerID;

DELIMITER ;;

-- DB_DatabaseDetail: its list warns that a database's records go with it (growth, disaster
-- recovery, MTTR, backups, jobs, application links, and its DBA safe and secure element entries).
CREATE TRIGGER TR_DB_DatabaseDetail_Delete AFTER DELETE ON DB_DatabaseDetail FOR EACH ROW
BEGIN
  DELETE FROM FZ_DataGrowthTracking WHERE DatabaseDetailID = OLD.ID;
  DELETE FROM DB_DisasterRecoveryPlan WHERE DatabaseDetailID = OLD.ID;
  DELETE FROM DB_MTTRActivity WHERE DatabaseDetailID = OLD.ID;
  DELETE FROM DB_DBMSBackups WHERE DatabaseDetailID = OLD.ID;
  DELETE FROM DB_DBMSJobs WHERE DatabaseDetailID = OLD.ID;
  DELETE FROM CO_DatabaseDetailAndApplications WHERE DatabaseDetailID = OLD.ID;
  DELETE FROM FZ_DBASafe WHERE SystemType = 'Database' AND DatabaseDetailID = OLD.ID;
  DELETE FROM FZ_SecureElements WHERE SystemType = 'Database' AND DatabaseDetailID = OLD.ID;
END;;

-- A record that other records still point at is not deleted: the delete fails, and the lists show
-- "Error: Child Records Exist..". Unset references (0 or NULL) point at nothing; the change log of
-- issues is history and does not count; a list's own children go with it (the trigger above).
CREATE TRIGGER TR_CL_ContactList_InUse BEFORE DELETE ON CL_ContactList FOR EACH ROW
IF EXISTS (SELECT 1 FROM DB_DatabaseDetail WHERE OLD.ContactID IN (ITOwnerID, PrimaryDBAID, SecondaryDBAID, TertiaryDBAID))
  OR EXISTS (SELECT 1 FROM APP_Applications
    WHERE OLD.ContactID IN (BusinessOwnerID, ITOwnerID, ApplicationManagerID, PrimarySupportUserID, SecondarySupportUserID))
  OR EXISTS (SELECT 1 FROM OS_Server WHERE OLD.ContactID IN (BusinessOwnerID, ITOwnerID, ManagedBy, PrimarySystemAdmin, SecondarySystemAdmin))
  OR EXISTS (SELECT 1 FROM IL_IssueDetails WHERE OLD.ContactID IN (ReportedByID, AssignedToID))
  OR EXISTS (SELECT 1 FROM IL_FollowUpActivities WHERE OLD.ContactID IN (AssignedToID, CompletedByID))
  OR EXISTS (SELECT 1 FROM CO_ProjectActivities WHERE AssignedToID = OLD.ContactID)
  OR EXISTS (SELECT 1 FROM CO_TechnicalSupport WHERE ContactorID = OLD.ContactID)
  OR EXISTS (SELECT 1 FROM APP_LicenseUsage WHERE ITOwnerID = OLD.ContactID) THEN
  SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Child records exist';
END IF;;

CREATE TRIGGER TR_OS_Server_InUse BEFORE DELETE ON OS_Server FOR EACH ROW
IF EXISTS (SELECT 1 FROM DB_DatabaseDetail WHERE ServerNameID = OLD.ServerID)
  OR EXISTS (SELECT 1 FROM DB_DisasterRecoveryPlan WHERE TargetServerID = OLD.ServerID)
  OR EXISTS (SELECT 1 FROM DB_DBMSJobs WHERE HostServerID = OLD.ServerID)
  OR EXISTS (SELECT 1 FROM APP_LicenseUsage WHERE ServerID = OLD.ServerID)
  OR EXISTS (SELECT 1 FROM IL_IssueDetails WHERE ServerID = OLD.ServerID)
  OR EXISTS (SELECT 1 FROM CO_ProjectDetail WHERE ServerID = OLD.ServerID)
  OR EXISTS (SELECT 1 FROM FZ_DBASafe WHERE ServerID = OLD.ServerID)
  OR EXISTS (SELECT 1 FROM FZ_SecureElements WHERE ServerID = OLD.ServerID) THEN
  SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Child records exist';
END IF;;

CREATE TRIGGER TR_APP_Applications_InUse BEFORE DELETE ON APP_Applications FOR EACH ROW
IF EXISTS (SELECT 1 FROM IL_IssueDetails WHERE ApplicationID = OLD.APPID)
  OR EXISTS (SELECT 1 FROM CO_ProjectDetail WHERE ApplicationID = OLD.APPID)
  OR EXISTS (SELECT 1 FROM FZ_DBASafe WHERE ApplicationID = OLD.APPID)
  OR EXISTS (SELECT 1 FROM FZ_SecureElements WHERE ApplicationID = OLD.APPID) THEN
  SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Child records exist';
END IF;;

CREATE TRIGGER TR_DB_DatabaseDetail_InUse BEFORE DELETE ON DB_DatabaseDetail FOR EACH ROW
IF EXISTS (SELECT 1 FROM DB_DatabaseDetail WHERE ParentDatabase = OLD.ID)
  OR EXISTS (SELECT 1 FROM IL_IssueDetails WHERE DatabaseDetailID = OLD.ID)
  OR EXISTS (SELECT 1 FROM CO_ProjectDetail WHERE DatabaseDetailID = OLD.ID)
  OR EXISTS (SELECT 1 FROM FZ_DataAcquisition WHERE DatabaseDetailID = OLD.ID)
  OR EXISTS (SELECT 1 FROM FZ_DataArchive WHERE DatabaseDetailID = OLD.ID)
  OR EXISTS (SELECT 1 FROM FZ_DataPurging WHERE DatabaseDetailID = OLD.ID)
  OR EXISTS (SELECT 1 FROM FZ_DataRetention WHERE DatabaseDetailID = OLD.ID)
  OR EXISTS (SELECT 1 FROM FZ_RegulatoryCompliance WHERE DatabaseDetailID = OLD.ID) THEN
  SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Child records exist';
END IF;;

CREATE TRIGGER TR_DB_BusinessUnits_InUse BEFORE DELETE ON DB_BusinessUnits FOR EACH ROW
IF EXISTS (SELECT 1 FROM CL_ContactList WHERE BusinessUnitID = OLD.UnitTypeID)
  OR EXISTS (SELECT 1 FROM APP_Applications WHERE BusinessUnitID = OLD.UnitTypeID)
  OR EXISTS (SELECT 1 FROM OS_Server WHERE BusinessUnitID = OLD.UnitTypeID)
  OR EXISTS (SELECT 1 FROM APP_LicenseUsage WHERE BusinessUnitID = OLD.UnitTypeID) THEN
  SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Child records exist';
END IF;;

CREATE TRIGGER TR_CO_Category_InUse BEFORE DELETE ON CO_Category FOR EACH ROW
IF EXISTS (SELECT 1 FROM APP_Applications WHERE BusinessCategoryID = OLD.ID)
  OR EXISTS (SELECT 1 FROM OS_Server WHERE BusinessCategoryID = OLD.ID) THEN
  SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Child records exist';
END IF;;

CREATE TRIGGER TR_CO_Compliance_InUse BEFORE DELETE ON CO_Compliance FOR EACH ROW
IF EXISTS (SELECT 1 FROM FZ_RegulatoryCompliance WHERE ComplianceID = OLD.ID)
  OR EXISTS (SELECT 1 FROM FZ_DataRetention WHERE ComplianceID = OLD.ID) THEN
  SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Child records exist';
END IF;;

CREATE TRIGGER TR_DB_DBMSType_InUse BEFORE DELETE ON DB_DBMSType FOR EACH ROW
IF EXISTS (SELECT 1 FROM DB_DatabaseDetail WHERE DBMSTypeID = OLD.ID) THEN
  SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Child records exist';
END IF;;

CREATE TRIGGER TR_App_LicenseModelType_InUse BEFORE DELETE ON App_LicenseModelType FOR EACH ROW
IF EXISTS (SELECT 1 FROM App_LicenseModels WHERE ModelTypeID = OLD.TypeId) THEN
  SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Child records exist';
END IF;;


-- CO_Country, CO_State, CO_Currency
CREATE PROCEDURE UP_CO_Country_SelectAll()
BEGIN
  SELECT c.* FROM CO_Country c ORDER BY c.Name;
END;;

CREATE PROCEDURE UP_CO_Country_SelectByPK(IN ID INT)
BEGIN
  SELECT c.* FROM CO_Country c WHERE c.ID = ID;
END;;

CREATE PROCEDURE UP_CO_Country_DeleteByPK(IN ID INT)
BEGIN
  DELETE FROM CO_Country WHERE CO_Country.ID = ID;
END;;

CREATE PROCEDURE UP_CO_State_SelectByCountryID(IN CountryID INT)
BEGIN
  SELECT s.* FROM CO_State s WHERE s.CountryID = CountryID ORDER BY s.Name;
END;;

CREATE PROCEDURE UP_CO_State_SelectByPK(IN ID INT)
BEGIN
  SELECT s.*, c.Name AS CountryName FROM CO_State s LEFT JOIN CO_Country c ON c.ID = s.CountryID WHERE s.ID = ID;
END;;

CREATE PROCEDURE UP_CO_State_DeleteByPK(IN ID INT)
BEGIN
  DELETE FROM CO_State WHERE CO_State.ID = ID;
END;;

CREATE PROCEDURE SP_COCurrency_SelectAll()
BEGIN
  SELECT c.* FROM CO_Currency c ORDER BY c.Name;
END;;

CREATE PROCEDURE SP_COCurrency_SelectByPK(IN ID INT)
BEGIN
  SELECT c.* FROM CO_Currency c WHERE c.ID = ID;
END;;

CREATE PROCEDURE SP_COCurrency_SelectByName(IN Name VARCHAR(255))
BEGIN
  SELECT c.* FROM CO_Currency c WHERE c.Name = Name;
END;;

-- CO_Contactor (vendors and clients), CO_ServiceTypes
CREATE PROCEDURE SP_COContactor_SelectAll()
BEGIN
  SELECT c.* FROM CO_Contactor c ORDER BY c.OrganizationName;
END;;

CREATE PROCEDURE SP_COContactor_SelectByPK(IN ContactorID INT)
BEGIN
  SELECT c.*, t.ServiceTypeName FROM CO_Contactor c LEFT JOIN CO_ServiceTypes t ON t.ServiceTypeID = c.ServiceType
  WHERE c.ContactorID = ContactorID;
END;;

CREATE PROCEDURE SP_COContactor_SelectByContactorTypeID(IN ContactorTypeID INT)
BEGIN
  SELECT c.* FROM CO_Contactor c WHERE c.ContactorTypeID = ContactorTypeID ORDER BY c.OrganizationName;
END;;

CREATE PROCEDURE SP_COContactor_DeleteByPK(IN ContactorID INT)
BEGIN
  DELETE FROM CO_Contactor WHERE CO_Contactor.ContactorID = ContactorID;
END;;

CREATE PROCEDURE SP_COServiceTypes_SelectAll()
BEGIN
  SELECT t.* FROM CO_ServiceTypes t ORDER BY t.ServiceTypeName;
END;;

CREATE PROCEDURE SP_COServiceTypes_SelectByPK(IN ServiceTypeID INT)
BEGIN
  SELECT t.* FROM CO_ServiceTypes t WHERE t.ServiceTypeID = ServiceTypeID;
END;;

CREATE PROCEDURE SP_COServiceTypes_Delete(IN ServiceTypeID INT)
BEGIN
  DELETE FROM CO_ServiceTypes WHERE CO_ServiceTypes.ServiceTypeID = ServiceTypeID;
END;;

-- CO_Products, CO_ProductKeys, CO_TechnicalSupport (VendorName = the vendor's OrganizationName)
CREATE PROCEDURE SP_COProducts_SelectAll()
BEGIN
  SELECT p.*, v.OrganizationName AS VendorName FROM CO_Products p LEFT JOIN CO_Contactor v ON v.ContactorID = p.VendorID
  ORDER BY p.ProductName;
END;;

CREATE PROCEDURE SP_COProducts_SelectByProductID(IN ProductID INT)
BEGIN
  SELECT p.*, v.OrganizationName AS VendorName FROM CO_Products p LEFT JOIN CO_Contactor v ON v.ContactorID = p.VendorID
  WHERE p.ProductID = ProductID;
END;;

CREATE PROCEDURE SP_COProducts_SelectByVendorID(IN VendorID INT)
BEGIN
  SELECT p.* FROM CO_Products p WHERE p.VendorID = VendorID ORDER BY p.ProductName;
END;;

-- The product list warns that the product's child records go with it.
CREATE PROCEDURE SP_COProducts_DeleteByPK(IN ProductID INT)
BEGIN
  DELETE FROM CO_ProductKeys WHERE CO_ProductKeys.ProductID = ProductID;
  DELETE FROM CO_TechnicalSupport WHERE CO_TechnicalSupport.ProductID = ProductID;
  DELETE FROM CO_DocumentLibrary WHERE CO_DocumentLibrary.ProductId = ProductID;
  DELETE FROM CO_Products WHERE CO_Products.ProductID = ProductID;
END;;

CREATE PROCEDURE SP_COProductKeys_SelectAll()
BEGIN
  SELECT k.*, p.VendorID, p.ProductName, v.OrganizationName AS VendorName FROM CO_ProductKeys k
  LEFT JOIN CO_Products p ON p.ProductID = k.ProductID LEFT JOIN CO_Contactor v ON v.ContactorID = p.VendorID;
END;;

CREATE PROCEDURE SP_COProductKeys_SelectByProductID(IN ProductID INT)
BEGIN
  SELECT k.* FROM CO_ProductKeys k WHERE k.ProductID = ProductID;
END;;

CREATE PROCEDURE SP_COProductKeys_SelectPK(IN ProductKeyID INT)
BEGIN
  SELECT k.*, p.VendorID, p.ProductName, v.OrganizationName AS VendorName FROM CO_ProductKeys k
  LEFT JOIN CO_Products p ON p.ProductID = k.ProductID LEFT JOIN CO_Contactor v ON v.ContactorID = p.VendorID
  WHERE k.ProductKeyID = ProductKeyID;
END;;

CREATE PROCEDURE SP_COProductKeys_Delete(IN ProductKeyID INT)
BEGIN
  DELETE FROM CO_ProductKeys WHERE CO_ProductKeys.ProductKeyID = ProductKeyID;
END;;

CREATE PROCEDURE SP_COProductKeys_DeleteByProductID(IN ProductID INT)
BEGIN
  DELETE FROM CO_ProductKeys WHERE CO_ProductKeys.ProductID = ProductID;
END;;

CREATE PROCEDURE SP_COTechnicalSupport_SelectAll()
BEGIN
  SELECT s.*, p.VendorID, p.ProductName, v.OrganizationName AS VendorName FROM CO_TechnicalSupport s
  LEFT JOIN CO_Products p ON p.ProductID = s.ProductID LEFT JOIN CO_Contactor v ON v.ContactorID = p.VendorID;
END;;

CREATE PROCEDURE SP_COTechnicalSupport_SelectByPK(IN TechnicalSupportID INT)
BEGIN
  SELECT s.*, p.VendorID, p.ProductName, v.OrganizationName AS VendorName FROM CO_TechnicalSupport s
  LEFT JOIN CO_Products p ON p.ProductID = s.ProductID LEFT JOIN CO_Contactor v ON v.ContactorID = p.VendorID
  WHERE s.TechnicalSupportID = TechnicalSupportID;
END;;

CREATE PROCEDURE SP_COTechnicalSupport_SelectByProductID(IN ProductID INT)
BEGIN
  SELECT s.* FROM CO_TechnicalSupport s WHERE s.ProductID = ProductID;
END;;

CREATE PROCEDURE SP_COTechnicalSupport_DeleteByPK(IN TechnicalSupportID INT)
BEGIN
  DELETE FROM CO_TechnicalSupport WHERE CO_TechnicalSupport.TechnicalSupportID = TechnicalSupportID;
END;;

CREATE PROCEDURE SP_COTechnicalSupport_DeleteByProductID(IN ProductID INT)
BEGIN
  DELETE FROM CO_TechnicalSupport WHERE CO_TechnicalSupport.ProductID = ProductID;
END;;

-- CL_ContactList: the business unit's fields come back as UnitTypeID, BDivision, BDepartment, BGroup.
CREATE PROCEDURE SP_CL_ContactList_GetList()
BEGIN
  SELECT c.* FROM CL_ContactList c ORDER BY c.FirstName, c.LastName;
END;;

CREATE PROCEDURE SP_CL_ContactList_GetModel(IN ContactID INT)
BEGIN
  SELECT c.*, b.UnitTypeID, b.Division AS BDivision, b.Department AS BDepartment, b.`Group` AS BGroup
  FROM CL_ContactList c LEFT JOIN DB_BusinessUnits b ON b.UnitTypeID = c.BusinessUnitID WHERE c.ContactID = ContactID;
END;;

CREATE PROCEDURE SP_CL_ContactList_Delete(IN ContactID INT)
BEGIN
  DELETE FROM CL_ContactList WHERE CL_ContactList.ContactID = ContactID;
END;;

-- Issue log children: IssueName from IL_IssueDetails; people from CL_ContactList (AssignedBy is a user).
CREATE PROCEDURE SP_IL_FollowUpActivities_SelectAll()
BEGIN
  SELECT a.*, i.IssueName FROM IL_FollowUpActivities a LEFT JOIN IL_IssueDetails i ON i.ID = a.IssueDetailID ORDER BY a.ID;
END;;

CREATE PROCEDURE SP_IL_FollowUpActivities_SelectByIssueDetailID(IN IssueDetailID INT)
BEGIN
  SELECT a.*, i.IssueName FROM IL_FollowUpActivities a LEFT JOIN IL_IssueDetails i ON i.ID = a.IssueDetailID
  WHERE a.IssueDetailID = IssueDetailID ORDER BY a.ID;
END;;

CREATE PROCEDURE SP_IL_FollowUpActivities_SelectByPK(IN ID INT)
BEGIN
  SELECT a.*, i.IssueName, CONCAT(u.FirstName, ' ', u.LastName) AS AssignedByUserName,
    CONCAT(t.FirstName, ' ', t.LastName) AS AssignedUserName, CONCAT(c.FirstName, ' ', c.LastName) AS CompletedUserName
  FROM IL_FollowUpActivities a LEFT JOIN IL_IssueDetails i ON i.ID = a.IssueDetailID
  LEFT JOIN Sys_Users u ON u.ID = a.AssignedBy LEFT JOIN CL_ContactList t ON t.ContactID = a.AssignedToID
  LEFT JOIN CL_ContactList c ON c.ContactID = a.CompletedByID
  WHERE a.ID = ID;
END;;

CREATE PROCEDURE SP_IL_FollowUpActivities_DeleteByPK(IN ID INT)
BEGIN
  DELETE FROM IL_FollowUpActivities WHERE IL_FollowUpActivities.ID = ID;
END;;

CREATE PROCEDURE SP_IL_IssueResolution_SelectAll()
BEGIN
  SELECT r.*, i.IssueName FROM IL_IssueResolution r LEFT JOIN IL_IssueDetails i ON i.ID = r.IssueDetailID ORDER BY r.ID;
END;;

CREATE PROCEDURE SP_IL_IssueResolution_SelectByIssueDetailID(IN IssueDetailID INT)
BEGIN
  SELECT r.*, i.IssueName FROM IL_IssueResolution r LEFT JOIN IL_IssueDetails i ON i.ID = r.IssueDetailID
  WHERE r.IssueDetailID = IssueDetailID ORDER BY r.ID;
END;;

CREATE PROCEDURE SP_IL_IssueResolution_SelectByPK(IN ID INT)
BEGIN
  SELECT r.*, i.IssueName FROM IL_IssueResolution r LEFT JOIN IL_IssueDetails i ON i.ID = r.IssueDetailID WHERE r.ID = ID;
END;;

CREATE PROCEDURE SP_IL_IssueResolution_DeleteByPK(IN ID INT)
BEGIN
  DELETE FROM IL_IssueResolution WHERE IL_IssueResolution.ID = ID;
END;;

CREATE PROCEDURE SP_IL_LessonsLearned_SelectAll()
BEGIN
  SELECT l.*, i.IssueName FROM IL_LessonsLearned l LEFT JOIN IL_IssueDetails i ON i.ID = l.IssueDetailID ORDER BY l.ID;
END;;

CREATE PROCEDURE SP_IL_LessonsLearned_SelectByPK(IN ID INT)
BEGIN
  SELECT l.*, i.IssueName FROM IL_LessonsLearned l LEFT JOIN IL_IssueDetails i ON i.ID = l.IssueDetailID WHERE l.ID = ID;
END;;

CREATE PROCEDURE SP_IL_LessonsLearned_DeleteByPK(IN ID INT)
BEGIN
  DELETE FROM IL_LessonsLearned WHERE IL_LessonsLearned.ID = ID;
END;;

CREATE PROCEDURE SP_APP_Applications_SelectAll()
BEGIN
  SELECT a.*, p.ProductName, v.OrganizationName AS VendorName, b.Division, b.Department, b.`Group`
  FROM APP_Applications a LEFT JOIN CO_Products p ON p.ProductID = a.ProductID
  LEFT JOIN CO_Contactor v ON v.ContactorID = p.VendorID LEFT JOIN DB_BusinessUnits b ON b.UnitTypeID = a.BusinessUnitID
  ORDER BY a.ApplicationName;
END;;

CREATE PROCEDURE SP_APP_Applications_SelectByPK(IN APPID INT)
BEGIN
  SELECT a.*, p.ProductName, v.OrganizationName AS VendorName, g.Category, b.Division, b.Department, b.`Group`,
    CONCAT(o.FirstName, ' ', o.LastName) AS BusinessOwner, CONCAT(it.FirstName, ' ', it.LastName) AS ITOwner,
    CONCAT(m.FirstName, ' ', m.LastName) AS ApplicationManager, CONCAT(s1.FirstName, ' ', s1.LastName) AS PrimarySupportUser,
    CONCAT(s2.FirstName, ' ', s2.LastName) AS SecondarySupportUser
  FROM APP_Applications a LEFT JOIN CO_Products p ON p.ProductID = a.ProductID
  LEFT JOIN CO_Contactor v ON v.ContactorID = p.VendorID LEFT JOIN CO_Category g ON g.ID = a.BusinessCategoryID
  LEFT JOIN DB_BusinessUnits b ON b.UnitTypeID = a.BusinessUnitID LEFT JOIN CL_ContactList o ON o.ContactID = a.BusinessOwnerID
  LEFT JOIN CL_ContactList it ON it.ContactID = a.ITOwnerID LEFT JOIN CL_ContactList m ON m.ContactID = a.ApplicationManagerID
  LEFT JOIN CL_ContactList s1 ON s1.ContactID = a.PrimarySupportUserID
  LEFT JOIN CL_ContactList s2 ON s2.ContactID = a.SecondarySupportUserID
  WHERE a.APPID = APPID;
END;;

-- The application goes first: a refused delete (TR_APP_Applications_InUse) keeps its database links.
CREATE PROCEDURE SP_APP_Applications_DeleteByPK(IN APPID INT)
BEGIN
  DELETE FROM APP_Applications WHERE APP_Applications.APPID = APPID;
  DELETE FROM CO_DatabaseDetailAndApplications WHERE ApplicationID = APPID;
END;;

CREATE PROCEDURE SP_APP_Architecture_GetList()
BEGIN
  SELECT a.* FROM APP_Architecture a ORDER BY a.ID;
END;;

CREATE PROCEDURE SP_APP_Architecture_GetByPK(IN ID INT)
BEGIN
  SELECT a.* FROM APP_Architecture a WHERE a.ID = ID;
END;;

CREATE PROCEDURE SP_APP_Architecture_DeleteByPK(IN ID INT)
BEGIN
  DELETE FROM APP_Architecture WHERE APP_Architecture.ID = ID;
END;;

-- Licences: ModelName, ProductName, OrganizationName (vendor) and the model type's Type come with each row.
CREATE PROCEDURE SP_APP_Licenses_SelectAll()
BEGIN
  SELECT l.*, m.ModelName, p.ProductName, v.OrganizationName, t.Type FROM APP_Licenses l
  LEFT JOIN App_LicenseModels m ON m.LicenseModelID = l.LicenseModelID LEFT JOIN CO_Products p ON p.ProductID = m.ProductID
  LEFT JOIN CO_Contactor v ON v.ContactorID = m.ContactorID LEFT JOIN App_LicenseModelType t ON t.TypeId = m.ModelTypeID
  ORDER BY l.LicenseID;
END;;

CREATE PROCEDURE SP_APP_Licenses_SelectByPK(IN LicenseID INT)
BEGIN
  SELECT l.*, m.ModelName, p.ProductName, v.OrganizationName, t.Type FROM APP_Licenses l
  LEFT JOIN App_LicenseModels m ON m.LicenseModelID = l.LicenseModelID LEFT JOIN CO_Products p ON p.ProductID = m.ProductID
  LEFT JOIN CO_Contactor v ON v.ContactorID = m.ContactorID LEFT JOIN App_LicenseModelType t ON t.TypeId = m.ModelTypeID
  WHERE l.LicenseID = LicenseID;
END;;

CREATE PROCEDURE SP_APP_Licenses_Delete(IN LicenseID INT)
BEGIN
  DELETE FROM APP_Licenses WHERE APP_Licenses.LicenseID = LicenseID;
END;;

CREATE PROCEDURE SP_App_LicenseModels_SelectAll()
BEGIN
  SELECT m.*, p.ProductName, v.OrganizationName, t.Type FROM App_LicenseModels m
  LEFT JOIN CO_Products p ON p.ProductID = m.ProductID LEFT JOIN CO_Contactor v ON v.ContactorID = m.ContactorID
  LEFT JOIN App_LicenseModelType t ON t.TypeId = m.ModelTypeID ORDER BY m.ModelName;
END;;

CREATE PROCEDURE SP_App_LicenseModels_SelectByPK(IN LicenseModelID INT)
BEGIN
  SELECT m.*, p.ProductName, v.OrganizationName, t.Type FROM App_LicenseModels m
  LEFT JOIN CO_Products p ON p.ProductID = m.ProductID LEFT JOIN CO_Contactor v ON v.ContactorID = m.ContactorID
  LEFT JOIN App_LicenseModelType t ON t.TypeId = m.ModelTypeID WHERE m.LicenseModelID = LicenseModelID;
END;;

-- The list warns that a model's licences, renewals and usage go with it.
CREATE PROCEDURE SP_App_LicenseModels_Delete(IN LicenseModelID INT)
BEGIN
  DELETE FROM APP_Licenses WHERE APP_Licenses.LicenseModelID = LicenseModelID;
  DELETE FROM APP_LicenseRenewals WHERE APP_LicenseRenewals.LicenseModelID = LicenseModelID;
  DELETE FROM APP_LicenseUsage WHERE APP_LicenseUsage.LicenseModelID = LicenseModelID;
  DELETE FROM App_LicenseModels WHERE App_LicenseModels.LicenseModelID = LicenseModelID;
END;;

CREATE PROCEDURE SP_APP_LicenseRenewals_SelectAll()
BEGIN
  SELECT r.*, m.ModelName, p.ProductName, v.OrganizationName, t.Type FROM APP_LicenseRenewals r
  LEFT JOIN App_LicenseModels m ON m.LicenseModelID = r.LicenseModelID LEFT JOIN CO_Products p ON p.ProductID = m.ProductID
  LEFT JOIN CO_Contactor v ON v.ContactorID = m.ContactorID LEFT JOIN App_LicenseModelType t ON t.TypeId = m.ModelTypeID
  ORDER BY r.RenewalID;
END;;

CREATE PROCEDURE SP_APP_LicenseRenewals_SelectByPK(IN RenewalID INT)
BEGIN
  SELECT r.*, m.ModelName, p.ProductName, v.OrganizationName, t.Type FROM APP_LicenseRenewals r
  LEFT JOIN App_LicenseModels m ON m.LicenseModelID = r.LicenseModelID LEFT JOIN CO_Products p ON p.ProductID = m.ProductID
  LEFT JOIN CO_Contactor v ON v.ContactorID = m.ContactorID LEFT JOIN App_LicenseModelType t ON t.TypeId = m.ModelTypeID
  WHERE r.RenewalID = RenewalID;
END;;

CREATE PROCEDURE SP_APP_LicenseRenewals_Delete(IN RenewalID INT)
BEGIN
  DELETE FROM APP_LicenseRenewals WHERE APP_LicenseRenewals.RenewalID = RenewalID;
END;;

-- Insert and Update procedures of the Model-based classes: one parameter per Model property, in
-- the Model's order (the key first, INOUT in Update). CreatedBy/CreatedDate are left as they are
-- on update; a NULL date of creation or change means now. Follow-up activities with an alert are
-- marked IsSystemSend for the alert timer, as the project activities page marks its rows.

CREATE PROCEDURE UP_CO_Country_Insert(IN ID INT, IN Name VARCHAR(255), IN Description TEXT, IN Symbol VARCHAR(255))
BEGIN
  INSERT INTO CO_Country (Name, Description, Symbol)
  VALUES (Name, Description, Symbol);
  SELECT LAST_INSERT_ID() AS ID;
END;;

CREATE PROCEDURE UP_CO_Country_Update(INOUT ID INT, IN Name VARCHAR(255), IN Description TEXT, IN Symbol VARCHAR(255))
BEGIN
  UPDATE CO_Country x SET x.Name = Name, x.Description = Description, x.Symbol = Symbol
  WHERE x.ID = ID;
END;;

CREATE PROCEDURE UP_CO_State_Insert(IN ID INT, IN Name VARCHAR(255), IN Description TEXT, IN Abbreviation VARCHAR(255), IN CountryID INT)
BEGIN
  INSERT INTO CO_State (Name, Description, Abbreviation, CountryID)
  VALUES (Name, Description, Abbreviation, CountryID);
  SELECT LAST_INSERT_ID() AS ID;
END;;

CREATE PROCEDURE UP_CO_State_Update(INOUT ID INT, IN Name VARCHAR(255), IN Description TEXT, IN Abbreviation VARCHAR(255), IN CountryID INT)
BEGIN
  UPDATE CO_State x SET x.Name = Name, x.Description = Description, x.Abbreviation = Abbreviation, x.CountryID = CountryID
  WHERE x.ID = ID;
END;;

CREATE PROCEDURE SP_COContactor_Insert(IN ContactorID INT, IN ContactorTypeID INT, IN OrganizationName VARCHAR(255), IN AddressLine1 VARCHAR(255),
    IN AddressLine2 VARCHAR(255), IN City VARCHAR(255), IN State VARCHAR(255), IN Country VARCHAR(255),
    IN Zip VARCHAR(255), IN Division VARCHAR(255), IN `Group` VARCHAR(255), IN Email VARCHAR(255),
    IN Pager VARCHAR(255), IN URL VARCHAR(255), IN PhoneOfficeAndExtension VARCHAR(255), IN Phone1 VARCHAR(255),
    IN Ext1 VARCHAR(255), IN Phone2 VARCHAR(255), IN Ext2 VARCHAR(255), IN ServiceType INT, IN Prequalified BOOLEAN,
    IN PrequalifiedOn DATETIME, IN NextReviewDate DATETIME, IN Status VARCHAR(255), IN StatusDate DATETIME,
    IN License VARCHAR(255), IN TIN VARCHAR(255), IN Rating VARCHAR(255), IN Notes TEXT, IN CreatedDate DATETIME,
    IN ModifiedDate DATETIME, IN CreatedBy INT, IN ModifiedBy INT)
BEGIN
  INSERT INTO CO_Contactor (ContactorTypeID, OrganizationName, AddressLine1, AddressLine2, City, State, Country, Zip, Division, `Group`,
    Email, Pager, URL, PhoneOfficeAndExtension, Phone1, Ext1, Phone2, Ext2, ServiceType, Prequalified,
    PrequalifiedOn, NextReviewDate, Status, StatusDate, License, TIN, Rating, Notes, CreatedDate, ModifiedDate,
    CreatedBy, ModifiedBy)
  VALUES (ContactorTypeID, OrganizationName, AddressLine1, AddressLine2, City, State, Country, Zip, Division, `Group`,
    Email, Pager, URL, PhoneOfficeAndExtension, Phone1, Ext1, Phone2, Ext2, ServiceType, IFNULL(Prequalified, 0),
    PrequalifiedOn, NextReviewDate, Status, StatusDate, License, TIN, Rating, Notes, IFNULL(CreatedDate, NOW()),
    IFNULL(ModifiedDate, NOW()), CreatedBy, ModifiedBy);
  SELECT LAST_INSERT_ID() AS ID;
END;;

CREATE PROCEDURE SP_COContactor_Update(INOUT ContactorID INT, IN ContactorTypeID INT, IN OrganizationName VARCHAR(255), IN AddressLine1 VARCHAR(255),
    IN AddressLine2 VARCHAR(255), IN City VARCHAR(255), IN State VARCHAR(255), IN Country VARCHAR(255),
    IN Zip VARCHAR(255), IN Division VARCHAR(255), IN `Group` VARCHAR(255), IN Email VARCHAR(255),
    IN Pager VARCHAR(255), IN URL VARCHAR(255), IN PhoneOfficeAndExtension VARCHAR(255), IN Phone1 VARCHAR(255),
    IN Ext1 VARCHAR(255), IN Phone2 VARCHAR(255), IN Ext2 VARCHAR(255), IN ServiceType INT, IN Prequalified BOOLEAN,
    IN PrequalifiedOn DATETIME, IN NextReviewDate DATETIME, IN Status VARCHAR(255), IN StatusDate DATETIME,
    IN License VARCHAR(255), IN TIN VARCHAR(255), IN Rating VARCHAR(255), IN Notes TEXT, IN CreatedDate DATETIME,
    IN ModifiedDate DATETIME, IN CreatedBy INT, IN ModifiedBy INT)
BEGIN
  UPDATE CO_Contactor x SET x.ContactorTypeID = ContactorTypeID, x.OrganizationName = OrganizationName, x.AddressLine1 = AddressLine1,
    x.AddressLine2 = AddressLine2, x.City = City, x.State = State, x.Country = Country, x.Zip = Zip,
    x.Division = Division, x.`Group` = `Group`, x.Email = Email, x.Pager = Pager, x.URL = URL,
    x.PhoneOfficeAndExtension = PhoneOfficeAndExtension, x.Phone1 = Phone1, x.Ext1 = Ext1, x.Phone2 = Phone2,
    x.Ext2 = Ext2, x.ServiceType = ServiceType, x.Prequalified = IFNULL(Prequalified, 0),
    x.PrequalifiedOn = PrequalifiedOn, x.NextReviewDate = NextReviewDate, x.Status = Status,
    x.StatusDate = StatusDate, x.License = License, x.TIN = TIN, x.Rating = Rating, x.Notes = Notes,
    x.ModifiedDate = IFNULL(ModifiedDate, NOW()), x.ModifiedBy = ModifiedBy
  WHERE x.ContactorID = ContactorID;
END;;

CREATE PROCEDURE SP_COServiceTypes_Insert(IN ServiceTypeID INT, IN ServiceTypeName VARCHAR(255), IN Description TEXT)
BEGIN
  INSERT INTO CO_ServiceTypes (ServiceTypeName, Description)
  VALUES (ServiceTypeName, Description);
  SELECT LAST_INSERT_ID() AS ID;
END;;

CREATE PROCEDURE SP_COServiceTypes_Update(INOUT ServiceTypeID INT, IN ServiceTypeName VARCHAR(255), IN Description TEXT)
BEGIN
  UPDATE CO_ServiceTypes x SET x.ServiceTypeName = ServiceTypeName, x.Description = Description
  WHERE x.ServiceTypeID = ServiceTypeID;
END;;

CREATE PROCEDURE SP_COProductKeys_Insert(IN ProductKeyID INT, IN ProductID INT, IN ProductCode TEXT, IN Description TEXT, IN ExpiryDate DATETIME,
    IN ProductKey TEXT, IN Notes TEXT, IN CreatedBy INT, IN ModifiedBy INT)
BEGIN
  INSERT INTO CO_ProductKeys (ProductID, ProductCode, Description, ExpiryDate, ProductKey, Notes, CreatedBy, ModifiedBy)
  VALUES (ProductID, ProductCode, Description, ExpiryDate, ProductKey, Notes, CreatedBy, ModifiedBy);
  SELECT LAST_INSERT_ID() AS ID;
END;;

CREATE PROCEDURE SP_COProductKeys_Update(INOUT ProductKeyID INT, IN ProductID INT, IN ProductCode TEXT, IN Description TEXT, IN ExpiryDate DATETIME,
    IN ProductKey TEXT, IN Notes TEXT, IN CreatedBy INT, IN ModifiedBy INT)
BEGIN
  UPDATE CO_ProductKeys x SET x.ProductID = ProductID, x.ProductCode = ProductCode, x.Description = Description, x.ExpiryDate = ExpiryDate,
    x.ProductKey = ProductKey, x.Notes = Notes, x.ModifiedBy = ModifiedBy
  WHERE x.ProductKeyID = ProductKeyID;
END;;

CREATE PROCEDURE SP_COTechnicalSupport_Insert(IN TechnicalSupportID INT, IN ProductID INT, IN CustomerIdentificationNumber TEXT, IN WebLink VARCHAR(255),
    IN LoginID TEXT, IN Password TEXT, IN CompanyCode TEXT, IN SupportType VARCHAR(255), IN SupportCode TEXT,
    IN SLA VARCHAR(255), IN SupportDescription TEXT, IN Notes TEXT, IN ContactorID INT, IN CreatedBy INT,
    IN UpdatedBy INT)
BEGIN
  INSERT INTO CO_TechnicalSupport (ProductID, CustomerIdentificationNumber, WebLink, LoginID, Password, CompanyCode, SupportType, SupportCode, SLA,
    SupportDescription, Notes, ContactorID, CreatedBy, UpdatedBy)
  VALUES (ProductID, CustomerIdentificationNumber, WebLink, LoginID, Password, CompanyCode, SupportType, SupportCode, SLA,
    SupportDescription, Notes, ContactorID, CreatedBy, UpdatedBy);
  SELECT LAST_INSERT_ID() AS ID;
END;;

CREATE PROCEDURE SP_COTechnicalSupport_Update(INOUT TechnicalSupportID INT, IN ProductID INT, IN CustomerIdentificationNumber TEXT, IN WebLink VARCHAR(255),
    IN LoginID TEXT, IN Password TEXT, IN CompanyCode TEXT, IN SupportType VARCHAR(255), IN SupportCode TEXT,
    IN SLA VARCHAR(255), IN SupportDescription TEXT, IN Notes TEXT, IN ContactorID INT, IN CreatedBy INT,
    IN UpdatedBy INT)
BEGIN
  UPDATE CO_TechnicalSupport x SET x.ProductID = ProductID, x.CustomerIdentificationNumber = CustomerIdentificationNumber, x.WebLink = WebLink,
    x.LoginID = LoginID, x.Password = Password, x.CompanyCode = CompanyCode, x.SupportType = SupportType,
    x.SupportCode = SupportCode, x.SLA = SLA, x.SupportDescription = SupportDescription, x.Notes = Notes,
    x.ContactorID = ContactorID, x.UpdatedBy = UpdatedBy
  WHERE x.TechnicalSupportID = TechnicalSupportID;
END;;

CREATE PROCEDURE UP_CO_Documentations_Insert(IN DocumentationID INT, IN DocumentName VARCHAR(255), IN FoldTypeID INT, IN RelatedID INT, IN Note TEXT,
    IN Documentation LONGBLOB)
BEGIN
  INSERT INTO CO_Documentations (DocumentName, FoldTypeID, RelatedID, Note, Documentation)
  VALUES (DocumentName, FoldTypeID, RelatedID, Note, Documentation);
  SELECT LAST_INSERT_ID() AS ID;
END;;

CREATE PROCEDURE SP_CL_ContactList_ADD(IN ContactID INT, IN ContactType VARCHAR(255), IN ContactSubType VARCHAR(255), IN FirstName VARCHAR(255),
    IN LastName VARCHAR(255), IN Title VARCHAR(255), IN Specialty VARCHAR(255), IN BusinessUnitID INT,
    IN Location VARCHAR(255), IN Pager VARCHAR(255), IN MobilePhone VARCHAR(255), IN Fax VARCHAR(255),
    IN CompanyName VARCHAR(255), IN EmailAddress VARCHAR(255), IN PhoneOffice VARCHAR(255), IN Ext VARCHAR(255),
    IN OfficeAddressLine1 VARCHAR(255), IN OfficeAddressLine2 VARCHAR(255), IN City VARCHAR(255),
    IN State VARCHAR(255), IN Zip VARCHAR(255), IN Country VARCHAR(255), IN MailStop VARCHAR(255),
    IN URL VARCHAR(255), IN CreatedBy INT, IN CreatedDate DATETIME, IN UpdatedBy INT, IN UpdatedDate DATETIME,
    IN Notes TEXT)
BEGIN
  INSERT INTO CL_ContactList (ContactType, ContactSubType, FirstName, LastName, Title, Specialty, BusinessUnitID, Location, Pager, MobilePhone,
    Fax, CompanyName, EmailAddress, PhoneOffice, Ext, OfficeAddressLine1, OfficeAddressLine2, City, State, Zip,
    Country, MailStop, URL, CreatedBy, CreatedDate, UpdatedBy, UpdatedDate, Notes)
  VALUES (ContactType, ContactSubType, FirstName, LastName, Title, Specialty, BusinessUnitID, Location, Pager, MobilePhone,
    Fax, CompanyName, EmailAddress, PhoneOffice, Ext, OfficeAddressLine1, OfficeAddressLine2, City, State, Zip,
    Country, MailStop, URL, CreatedBy, IFNULL(CreatedDate, NOW()), UpdatedBy, IFNULL(UpdatedDate, NOW()), Notes);
  SELECT LAST_INSERT_ID() AS ID;
END;;

CREATE PROCEDURE SP_CL_ContactList_Update(INOUT ContactID INT, IN ContactType VARCHAR(255), IN ContactSubType VARCHAR(255), IN FirstName VARCHAR(255),
    IN LastName VARCHAR(255), IN Title VARCHAR(255), IN Specialty VARCHAR(255), IN BusinessUnitID INT,
    IN Location VARCHAR(255), IN Pager VARCHAR(255), IN MobilePhone VARCHAR(255), IN Fax VARCHAR(255),
    IN CompanyName VARCHAR(255), IN EmailAddress VARCHAR(255), IN PhoneOffice VARCHAR(255), IN Ext VARCHAR(255),
    IN OfficeAddressLine1 VARCHAR(255), IN OfficeAddressLine2 VARCHAR(255), IN City VARCHAR(255),
    IN State VARCHAR(255), IN Zip VARCHAR(255), IN Country VARCHAR(255), IN MailStop VARCHAR(255),
    IN URL VARCHAR(255), IN CreatedBy INT, IN CreatedDate DATETIME, IN UpdatedBy INT, IN UpdatedDate DATETIME,
    IN Notes TEXT)
BEGIN
  UPDATE CL_ContactList x SET x.ContactType = ContactType, x.ContactSubType = ContactSubType, x.FirstName = FirstName, x.LastName = LastName,
    x.Title = Title, x.Specialty = Specialty, x.BusinessUnitID = BusinessUnitID, x.Location = Location,
    x.Pager = Pager, x.MobilePhone = MobilePhone, x.Fax = Fax, x.CompanyName = CompanyName,
    x.EmailAddress = EmailAddress, x.PhoneOffice = PhoneOffice, x.Ext = Ext,
    x.OfficeAddressLine1 = OfficeAddressLine1, x.OfficeAddressLine2 = OfficeAddressLine2, x.City = City,
    x.State = State, x.Zip = Zip, x.Country = Country, x.MailStop = MailStop, x.URL = URL, x.UpdatedBy = UpdatedBy,
    x.UpdatedDate = IFNULL(UpdatedDate, NOW()), x.Notes = Notes
  WHERE x.ContactID = ContactID;
END;;

CREATE PROCEDURE SP_IL_FollowUpActivities_Insert(IN ID INT, IN IssueDetailID INT, IN ActivityTitle VARCHAR(255), IN ActivityStatus VARCHAR(255), IN Alert BOOLEAN,
    IN AlertDate DATETIME, IN AlertMessage TEXT, IN AssignedBy INT, IN AssignedToID INT, IN CompletedByID INT,
    IN Description TEXT, IN ActualStartDate DATETIME, IN ActualEndDate DATETIME, IN PlannedStartDate DATETIME,
    IN PlannedEndDate DATETIME, IN Notes TEXT, IN NotifyTo TEXT, IN Priority VARCHAR(255),
    IN Recurrence VARCHAR(255), IN CreatedBy INT, IN CreatedDate DATETIME, IN UpdatedBy INT, IN UpdatedDate DATETIME)
BEGIN
  INSERT INTO IL_FollowUpActivities (IsSystemSend, IssueDetailID, ActivityTitle, ActivityStatus, Alert, AlertDate, AlertMessage, AssignedBy, AssignedToID,
    CompletedByID, Description, ActualStartDate, ActualEndDate, PlannedStartDate, PlannedEndDate, Notes, NotifyTo,
    Priority, Recurrence, CreatedBy, CreatedDate, UpdatedBy, UpdatedDate)
  VALUES (IFNULL(Alert, 0), IssueDetailID, ActivityTitle, ActivityStatus, IFNULL(Alert, 0), AlertDate, AlertMessage, AssignedBy,
    AssignedToID, CompletedByID, Description, ActualStartDate, ActualEndDate, PlannedStartDate, PlannedEndDate,
    Notes, NotifyTo, Priority, Recurrence, CreatedBy, IFNULL(CreatedDate, NOW()), UpdatedBy,
    IFNULL(UpdatedDate, NOW()));
  SELECT LAST_INSERT_ID() AS ID;
END;;

CREATE PROCEDURE SP_IL_FollowUpActivities_Update(INOUT ID INT, IN IssueDetailID INT, IN ActivityTitle VARCHAR(255), IN ActivityStatus VARCHAR(255),
    IN Alert BOOLEAN, IN AlertDate DATETIME, IN AlertMessage TEXT, IN AssignedBy INT, IN AssignedToID INT,
    IN CompletedByID INT, IN Description TEXT, IN ActualStartDate DATETIME, IN ActualEndDate DATETIME,
    IN PlannedStartDate DATETIME, IN PlannedEndDate DATETIME, IN Notes TEXT, IN NotifyTo TEXT,
    IN Priority VARCHAR(255), IN Recurrence VARCHAR(255), IN CreatedBy INT, IN CreatedDate DATETIME,
    IN UpdatedBy INT, IN UpdatedDate DATETIME)
BEGIN
  UPDATE IL_FollowUpActivities x SET x.IsSystemSend = IFNULL(Alert, 0), x.IssueDetailID = IssueDetailID, x.ActivityTitle = ActivityTitle, x.ActivityStatus = ActivityStatus,
    x.Alert = IFNULL(Alert, 0), x.AlertDate = AlertDate, x.AlertMessage = AlertMessage, x.AssignedBy = AssignedBy,
    x.AssignedToID = AssignedToID, x.CompletedByID = CompletedByID, x.Description = Description,
    x.ActualStartDate = ActualStartDate, x.ActualEndDate = ActualEndDate, x.PlannedStartDate = PlannedStartDate,
    x.PlannedEndDate = PlannedEndDate, x.Notes = Notes, x.NotifyTo = NotifyTo, x.Priority = Priority,
    x.Recurrence = Recurrence, x.UpdatedBy = UpdatedBy, x.UpdatedDate = IFNULL(UpdatedDate, NOW())
  WHERE x.ID = ID;
END;;

CREATE PROCEDURE SP_IL_IssueResolution_Insert(IN ID INT, IN IssueDetailID INT, IN Summary VARCHAR(255), IN Description TEXT, IN ResolvedDate DATETIME,
    IN Notes TEXT, IN CreatedBy INT, IN CreatedDate DATETIME, IN UpdatedBy INT, IN UpdatedDate DATETIME)
BEGIN
  INSERT INTO IL_IssueResolution (IssueDetailID, Summary, Description, ResolvedDate, Notes, CreatedBy, CreatedDate, UpdatedBy, UpdatedDate)
  VALUES (IssueDetailID, Summary, Description, ResolvedDate, Notes, CreatedBy, IFNULL(CreatedDate, NOW()), UpdatedBy,
    IFNULL(UpdatedDate, NOW()));
  SELECT LAST_INSERT_ID() AS ID;
END;;

CREATE PROCEDURE SP_IL_IssueResolution_Update(INOUT ID INT, IN IssueDetailID INT, IN Summary VARCHAR(255), IN Description TEXT, IN ResolvedDate DATETIME,
    IN Notes TEXT, IN CreatedBy INT, IN CreatedDate DATETIME, IN UpdatedBy INT, IN UpdatedDate DATETIME)
BEGIN
  UPDATE IL_IssueResolution x SET x.IssueDetailID = IssueDetailID, x.Summary = Summary, x.Description = Description, x.ResolvedDate = ResolvedDate,
    x.Notes = Notes, x.UpdatedBy = UpdatedBy, x.UpdatedDate = IFNULL(UpdatedDate, NOW())
  WHERE x.ID = ID;
END;;

CREATE PROCEDURE SP_IL_LessonsLearned_Insert(IN ID INT, IN IssueDetailID INT, IN Summary VARCHAR(255), IN Description TEXT, IN Recommendations TEXT,
    IN Notes TEXT, IN CreatedBy INT, IN CreatedDate DATETIME, IN UpdatedBy INT)
BEGIN
  INSERT INTO IL_LessonsLearned (IssueDetailID, Summary, Description, Recommendations, Notes, CreatedBy, CreatedDate, UpdatedBy)
  VALUES (IssueDetailID, Summary, Description, Recommendations, Notes, CreatedBy, IFNULL(CreatedDate, NOW()), UpdatedBy);
  SELECT LAST_INSERT_ID() AS ID;
END;;

CREATE PROCEDURE SP_IL_LessonsLearned_Update(INOUT ID INT, IN IssueDetailID INT, IN Summary VARCHAR(255), IN Description TEXT, IN Recommendations TEXT,
    IN Notes TEXT, IN CreatedBy INT, IN CreatedDate DATETIME, IN UpdatedBy INT)
BEGIN
  UPDATE IL_LessonsLearned x SET x.IssueDetailID = IssueDetailID, x.Summary = Summary, x.Description = Description,
    x.Recommendations = Recommendations, x.Notes = Notes, x.UpdatedBy = UpdatedBy
  WHERE x.ID = ID;
END;;

CREATE PROCEDURE SP_APP_Architecture_Add(IN ID INT, IN ArchitectureType VARCHAR(255), IN SubType VARCHAR(255), IN Detail TEXT,
    IN DevelopmentPlatform VARCHAR(255), IN PlatformVersion VARCHAR(255), IN SDK VARCHAR(255), IN Notes TEXT,
    IN CreatedBy INT, IN UpdatedBy INT)
BEGIN
  INSERT INTO APP_Architecture (ArchitectureType, SubType, Detail, DevelopmentPlatform, PlatformVersion, SDK, Notes, CreatedBy, UpdatedBy)
  VALUES (ArchitectureType, SubType, Detail, DevelopmentPlatform, PlatformVersion, SDK, Notes, CreatedBy, UpdatedBy);
  SELECT LAST_INSERT_ID() AS ID;
END;;

CREATE PROCEDURE SP_APP_Architecture_Update(INOUT ID INT, IN ArchitectureType VARCHAR(255), IN SubType VARCHAR(255), IN Detail TEXT,
    IN DevelopmentPlatform VARCHAR(255), IN PlatformVersion VARCHAR(255), IN SDK VARCHAR(255), IN Notes TEXT,
    IN CreatedBy INT, IN UpdatedBy INT)
BEGIN
  UPDATE APP_Architecture x SET x.ArchitectureType = ArchitectureType, x.SubType = SubType, x.Detail = Detail,
    x.DevelopmentPlatform = DevelopmentPlatform, x.PlatformVersion = PlatformVersion, x.SDK = SDK, x.Notes = Notes,
    x.UpdatedBy = UpdatedBy
  WHERE x.ID = ID;
END;;

CREATE PROCEDURE SP_APP_Licenses_Add(IN LicenseID INT, IN LicenseModelID INT, IN PurchaseType VARCHAR(255), IN PurchasedOn DATETIME,
    IN TerminatedOn DATETIME, IN PurchaseExpiresOn DATETIME, IN AmountPaid DECIMAL(18,2),
    IN NextPurchaseDate DATETIME, IN MaintenanceSupportAgreement BOOLEAN, IN MaintenanceSupportCost DECIMAL(18,2),
    IN MaintenanceRenewalDetail TEXT, IN LicenseTerm VARCHAR(255), IN NextRenawalDate DATETIME,
    IN Status VARCHAR(255), IN Platform VARCHAR(255), IN Unit INT, IN MultiplyingFactor DECIMAL(18,2),
    IN Maintenance VARCHAR(255), IN ToalLicenses VARCHAR(255), IN Notes TEXT, IN Documents TEXT, IN ContractID INT,
    IN PONumber VARCHAR(255), IN CreatedBy INT, IN UpdatedBy INT)
BEGIN
  INSERT INTO APP_Licenses (LicenseModelID, PurchaseType, PurchasedOn, TerminatedOn, PurchaseExpiresOn, AmountPaid, NextPurchaseDate,
    MaintenanceSupportAgreement, MaintenanceSupportCost, MaintenanceRenewalDetail, LicenseTerm, NextRenawalDate,
    Status, Platform, Unit, MultiplyingFactor, Maintenance, ToalLicenses, Notes, Documents, ContractID, PONumber,
    CreatedBy, UpdatedBy)
  VALUES (LicenseModelID, PurchaseType, PurchasedOn, TerminatedOn, PurchaseExpiresOn, IFNULL(AmountPaid, 0),
    NextPurchaseDate, IFNULL(MaintenanceSupportAgreement, 0), IFNULL(MaintenanceSupportCost, 0),
    MaintenanceRenewalDetail, LicenseTerm, NextRenawalDate, Status, Platform, IFNULL(Unit, 0),
    IFNULL(MultiplyingFactor, 0), Maintenance, ToalLicenses, Notes, Documents, ContractID, PONumber, CreatedBy,
    UpdatedBy);
  SELECT LAST_INSERT_ID() AS ID;
END;;

CREATE PROCEDURE SP_APP_Licenses_Update(INOUT LicenseID INT, IN LicenseModelID INT, IN PurchaseType VARCHAR(255), IN PurchasedOn DATETIME,
    IN TerminatedOn DATETIME, IN PurchaseExpiresOn DATETIME, IN AmountPaid DECIMAL(18,2),
    IN NextPurchaseDate DATETIME, IN MaintenanceSupportAgreement BOOLEAN, IN MaintenanceSupportCost DECIMAL(18,2),
    IN MaintenanceRenewalDetail TEXT, IN LicenseTerm VARCHAR(255), IN NextRenawalDate DATETIME,
    IN Status VARCHAR(255), IN Platform VARCHAR(255), IN Unit INT, IN MultiplyingFactor DECIMAL(18,2),
    IN Maintenance VARCHAR(255), IN ToalLicenses VARCHAR(255), IN Notes TEXT, IN Documents TEXT, IN ContractID INT,
    IN PONumber VARCHAR(255), IN CreatedBy INT, IN UpdatedBy INT)
BEGIN
  UPDATE APP_Licenses x SET x.LicenseModelID = LicenseModelID, x.PurchaseType = PurchaseType, x.PurchasedOn = PurchasedOn,
    x.TerminatedOn = TerminatedOn, x.PurchaseExpiresOn = PurchaseExpiresOn, x.AmountPaid = IFNULL(AmountPaid, 0),
    x.NextPurchaseDate = NextPurchaseDate, x.MaintenanceSupportAgreement = IFNULL(MaintenanceSupportAgreement, 0),
    x.MaintenanceSupportCost = IFNULL(MaintenanceSupportCost, 0),
    x.MaintenanceRenewalDetail = MaintenanceRenewalDetail, x.LicenseTerm = LicenseTerm,
    x.NextRenawalDate = NextRenawalDate, x.Status = Status, x.Platform = Platform, x.Unit = Unit,
    x.MultiplyingFactor = IFNULL(MultiplyingFactor, 0), x.Maintenance = Maintenance, x.ToalLicenses = ToalLicenses,
    x.Notes = Notes, x.Documents = Documents, x.ContractID = ContractID, x.PONumber = PONumber,
    x.UpdatedBy = UpdatedBy
  WHERE x.LicenseID = LicenseID;
END;;

CREATE PROCEDURE SP_App_LicenseModels_Add(IN LicenseModelID INT, IN ModelName VARCHAR(255), IN ModelTypeID INT, IN ContactorID INT, IN ProductID INT,
    IN SoftwareEdition VARCHAR(255), IN Version VARCHAR(255), IN ModelDescription TEXT, IN CreatedBy INT,
    IN UpdatedBy INT)
BEGIN
  INSERT INTO App_LicenseModels (ModelName, ModelTypeID, ContactorID, ProductID, SoftwareEdition, Version, ModelDescription, CreatedBy, UpdatedBy)
  VALUES (ModelName, ModelTypeID, ContactorID, ProductID, SoftwareEdition, Version, ModelDescription, CreatedBy, UpdatedBy);
  SELECT LAST_INSERT_ID() AS ID;
END;;

CREATE PROCEDURE SP_App_LicenseModels_Update(INOUT LicenseModelID INT, IN ModelName VARCHAR(255), IN ModelTypeID INT, IN ContactorID INT, IN ProductID INT,
    IN SoftwareEdition VARCHAR(255), IN Version VARCHAR(255), IN ModelDescription TEXT, IN CreatedBy INT,
    IN UpdatedBy INT)
BEGIN
  UPDATE App_LicenseModels x SET x.ModelName = ModelName, x.ModelTypeID = ModelTypeID, x.ContactorID = ContactorID, x.ProductID = ProductID,
    x.SoftwareEdition = SoftwareEdition, x.Version = Version, x.ModelDescription = ModelDescription,
    x.UpdatedBy = UpdatedBy
  WHERE x.LicenseModelID = LicenseModelID;
END;;

CREATE PROCEDURE SP_APP_LicenseRenewals_Add(IN RenewalID INT, IN LicenseModelID INT, IN LicenseTerm VARCHAR(255), IN RenewalType VARCHAR(255),
    IN RenewedOn DATETIME, IN Amount DECIMAL(18,2), IN NextRenewalDate DATETIME, IN Unit INT,
    IN MultiplyingFactor DECIMAL(18,2), IN PONumber VARCHAR(255), IN ContractID VARCHAR(255), IN Notes TEXT)
BEGIN
  INSERT INTO APP_LicenseRenewals (LicenseModelID, LicenseTerm, RenewalType, RenewedOn, Amount, NextRenewalDate, Unit, MultiplyingFactor, PONumber,
    ContractID, Notes)
  VALUES (LicenseModelID, LicenseTerm, RenewalType, RenewedOn, IFNULL(Amount, 0), NextRenewalDate, IFNULL(Unit, 0),
    IFNULL(MultiplyingFactor, 0), PONumber, ContractID, Notes);
  SELECT LAST_INSERT_ID() AS ID;
END;;

CREATE PROCEDURE SP_APP_LicenseRenewals_Update(INOUT RenewalID INT, IN LicenseModelID INT, IN LicenseTerm VARCHAR(255), IN RenewalType VARCHAR(255),
    IN RenewedOn DATETIME, IN Amount DECIMAL(18,2), IN NextRenewalDate DATETIME, IN Unit INT,
    IN MultiplyingFactor DECIMAL(18,2), IN PONumber VARCHAR(255), IN ContractID VARCHAR(255), IN Notes TEXT)
BEGIN
  UPDATE APP_LicenseRenewals x SET x.LicenseModelID = LicenseModelID, x.LicenseTerm = LicenseTerm, x.RenewalType = RenewalType,
    x.RenewedOn = RenewedOn, x.Amount = IFNULL(Amount, 0), x.NextRenewalDate = NextRenewalDate, x.Unit = Unit,
    x.MultiplyingFactor = IFNULL(MultiplyingFactor, 0), x.PONumber = PONumber, x.ContractID = ContractID,
    x.Notes = Notes
  WHERE x.RenewalID = RenewalID;
END;;


DELIMITER ;
