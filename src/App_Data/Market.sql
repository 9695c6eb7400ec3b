-- The shop's database (dcMarketDataContext), in SQLite: the start makes App_Data/Market.sdf from this file.
CREATE TABLE Categories (Id INTEGER PRIMARY KEY, ParentId INT, Category NVARCHAR(50), Sort INT, ImgUrl VARCHAR(255), OverUrl VARCHAR(255), Color VARCHAR(10), IconUrl VARCHAR(255));
CREATE TABLE Items (Id INTEGER PRIMARY KEY, Active BIT NOT NULL, CatalogNo NVARCHAR(50), Price MONEY);
CREATE TABLE Included (Id INTEGER PRIMARY KEY, ItemId INT, IncludeId INT);
CREATE TABLE Related (Id INTEGER PRIMARY KEY, ItemId INT, RelatedId INT);
CREATE TABLE States (Id INTEGER PRIMARY KEY, Name NVARCHAR(50));
CREATE TABLE Countries (Id INTEGER PRIMARY KEY, Name NVARCHAR(50));
CREATE TABLE Purchasings (Id INT NOT NULL PRIMARY KEY, MemberID INT, PurcasheDate DATETIME);
CREATE TABLE PurchasingItems (Id INTEGER PRIMARY KEY, PurchId INT, ItemId INT, Quintity INT, ShipRegular BIT, ShipExpress BIT);
CREATE TABLE aspnet_Membership (UserId UNIQUEIDENTIFIER NOT NULL PRIMARY KEY);
CREATE VIEW vOrderItems AS
  SELECT p.PurchId AS PurchId, i.CatalogNo AS CatalogNo, p.Quintity AS Quintity, i.Price AS Price
  FROM PurchasingItems p JOIN Items i ON i.Id = p.ItemId;
