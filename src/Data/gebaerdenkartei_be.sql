-- Schema of the card index database (daten/gebaerdenkartei_be.mdb): the tables and columns that
-- the *MdbDao classes read and write. Off Windows the build makes the database from it (SQLite).
-- Keys never reuse a deleted row's id, as Jet's AutoNumber; the shipped database starts with firstStart.
CREATE TABLE karte (id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT, logo TEXT, bild TEXT, bild2 TEXT, mp3 TEXT, setid INTEGER, stringIdentifier TEXT, symbolImage BLOB);
CREATE TABLE [set] (sid INTEGER PRIMARY KEY AUTOINCREMENT, SetName TEXT);
CREATE TABLE kategorie (katID INTEGER PRIMARY KEY AUTOINCREMENT, Kategorie TEXT);
CREATE TABLE kartekatZuo (kid INTEGER, katid INTEGER);
CREATE TABLE nutzer (uid INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, Bild TEXT);
CREATE TABLE nutzerkartestatistik (uid INTEGER, kid INTEGER);
CREATE TABLE konfig (eigenschaft TEXT, wert TEXT);
INSERT INTO konfig (eigenschaft, wert) VALUES ('firstStart', 'true');
