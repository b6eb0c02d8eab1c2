-- The site's database, its login and sample rows; loading it again starts afresh.
DROP DATABASE IF EXISTS backend;
CREATE DATABASE backend;
CREATE OR REPLACE USER 'backend'@'127.0.0.1' IDENTIFIED BY 'backend';
GRANT SELECT, DELETE ON backend.* TO 'backend'@'127.0.0.1';
USE backend;

CREATE TABLE WebsitePageMaster (WebsitePageMasterID INT PRIMARY KEY, PageName VARCHAR(100));
CREATE TABLE ProductMaster (ProductID INT PRIMARY KEY, Productname VARCHAR(100));
CREATE TABLE ContentMaster (ContentMasterID INT AUTO_INCREMENT PRIMARY KEY, WebsitePageMasterID INT, ProductID INT, ContentText TEXT);
CREATE TABLE UserMaster (UserID INT PRIMARY KEY, UserName VARCHAR(50) UNIQUE, Password VARCHAR(50), Name VARCHAR(100), Role VARCHAR(20));
CREATE TABLE FolderAccess (UserID INT, MainID INT, SubID INT, ItemID INT);

INSERT INTO WebsitePageMaster VALUES (1, 'Home'), (2, 'About Us'), (3, 'Contact Us');
INSERT INTO ProductMaster VALUES (1, 'Banners'), (2, 'Articles');
INSERT INTO ContentMaster (WebsitePageMasterID, ProductID, ContentText) VALUES
    (1, 1, 'Content 1'), (2, 2, 'Content 2'), (3, 1, 'Content 3'), (1, 2, 'Content 4'),
    (2, 1, 'Content 5'), (3, 2, 'Content 6'), (1, 1, 'Content 7'), (2, 2, 'Content 8'),
    (3, 1, 'Content 9'), (1, 2, 'Content 10'), (2, 1, 'Content 11'), (3, NULL, 'Content 12');
INSERT INTO UserMaster VALUES
    (1, 'admin', 'admin', 'Site Administrator', 'Admin'),
    (2, 'orgad', 'orgad', 'Org Editor', 'Orgad'),
    (3, 'noaccess', 'noaccess', 'Org Guest', 'Orgad');
INSERT INTO FolderAccess VALUES (2, 0, 0, 0);
