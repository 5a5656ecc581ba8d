-- DBA Wallet database, MariaDB dialect (MariaDB stands in for the site's SQL Server database).
-- Written from what the code calls and reads: tables, the view View_UserRolePermission and the
-- stored procedures that the Raltatix.Data classes call. Loaded by scripts/db-init into an empty
-- database. No seed rows: the default roles come from Application_Start (Sys_Roles_Insert), the
-- first user from RegisterUser.aspx, the trial record from the login page.
--
-- Conventions that the callers (025_RaltatixData/src/BaseData.cs) rely on:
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
  PREPARE stmt FROM @sql; EXECUTE stmt; DEALLOCATE PREPARE stmt;
  SET ReturnValue = ROW_COUNT();
END;;

CREATE PROCEDURE SP_Table_Delete(OUT ReturnValue INT, IN `Table` TEXT, IN `Condition` TEXT)
BEGIN
  SET @sql = CONCAT('DELETE FROM ', `Table`, IF(TRIM(IFNULL(`Condition`, '')) = '', '', CONCAT(' WHERE ', `Condition`)));
  PREPARE stmt FROM @sql; EXECUTE stmt; DEALLOCATE PREPARE stmt;
  SET ReturnValue = ROW_COUNT();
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
-- (tableName, totalRows, totalPages, pageSize, condition), with PageCount and TotalSize as well.
CREATE PROCEDURE UP_GetInfoFromPage(IN tableName TEXT, IN PageSize INT, IN `Condition` TEXT)
BEGIN
  SET @sql = CONCAT('SELECT COUNT(*) INTO @rows FROM ', tableName,
    IF(TRIM(IFNULL(`Condition`, '')) = '', '', CONCAT(' WHERE ', `Condition`)));
  PREPARE stmt FROM @sql; EXECUTE stmt; DEALLOCATE PREPARE stmt;
  SET @pages = IF(IFNULL(PageSize, 0) <= 0, 1, CEILING(@rows / PageSize));
  SELECT tableName AS tableName, CAST(@rows AS SIGNED) AS totalRows, CAST(@pages AS SIGNED) AS totalPages,
    PageSize AS pageSize, `Condition` AS `condition`, CAST(@pages AS SIGNED) AS PageCount, CAST(@rows AS SIGNED) AS TotalSize;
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
