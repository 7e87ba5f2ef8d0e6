-- The MediaTracker database (Media.mdb), SQLite here; the build makes it from this file.
CREATE TABLE [Media] ([ID] INT PRIMARY KEY, [Name] TEXT, [Franchise] TEXT, [Order] INT) STRICT;
CREATE TABLE [Release] ([Release ID] INT PRIMARY KEY, [Media ID] INT, [Description] TEXT, [Sum] INT, [Out] INT,
    [Got] INT, [Used] INT, [State] TEXT, [Source] TEXT, [Language] TEXT, [Store] TEXT, [Gained] TEXT,
    [Played] TEXT, [Price] TEXT) STRICT;
CREATE TABLE [Language] ([Language] TEXT) STRICT;
CREATE TABLE [State] ([State] TEXT) STRICT;
CREATE TABLE [Store] ([Store] TEXT) STRICT;
CREATE TABLE [Source] ([Source] TEXT) STRICT;
CREATE TABLE [Reg] ([Field Name] TEXT, [Field Value] TEXT, [Default Value] TEXT) STRICT;

INSERT INTO [Media] VALUES (1, 'Alien', 'Alien', 1), (2, 'Aliens', 'Alien', 2), (3, 'Dune', 'Dune', 1),
    (4, 'The Hobbit', 'Middle-earth', 1), (5, 'The Lord of the Rings', 'Middle-earth', 2);
INSERT INTO [Release] VALUES
    (1, 1, 'DVD', 1, 0, 1, 0, 'Owned', 'Shop', 'English', 'HMV', '2019-04-02', '2019-04-05', '9.99'),
    (2, 1, 'Blu-ray', 1, 0, 0, 0, 'Wanted', NULL, 'English', NULL, NULL, NULL, NULL),
    (3, 2, 'Director''s Cut', NULL, NULL, NULL, NULL, 'Owned', 'Gift', 'German', NULL, NULL, NULL, NULL),
    (4, 3, 'Paperback', 1, 1, 1, 1, 'Lent', 'Shop', 'English', 'Waterstones', '2020-01-10', NULL, '8.99');
INSERT INTO [Language] VALUES ('English'), ('French'), ('German'), ('Japanese');
INSERT INTO [State] VALUES ('Owned'), ('Wanted'), ('Lent'), ('Sold');
INSERT INTO [Store] VALUES ('Amazon'), ('HMV'), ('Waterstones');
INSERT INTO [Source] VALUES ('Shop'), ('Gift'), ('Online');
INSERT INTO [Reg] VALUES ('Next Release ID', '5', '1'),
    ('Data Type Number', 'ID', ''), ('Data Type Number', 'Release ID', ''), ('Data Type Number', 'Media ID', ''),
    ('Data Type Number', 'Sum', ''), ('Data Type Number', 'Out', ''), ('Data Type Number', 'Got', ''),
    ('Data Type Number', 'Used', ''), ('Data Type Number', 'Order', ''),
    ('R State', 'Wanted', ''), ('R Language', 'English', '');
