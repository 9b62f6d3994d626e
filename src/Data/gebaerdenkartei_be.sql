-- Schema of the card index database (daten/gebaerdenkartei_be.mdb): the tables and columns that
-- the *MdbDao classes read and write. Off Windows the build makes the database from it (SQLite).
CREATE TABLE karte (id INTEGER PRIMARY KEY, name TEXT, logo TEXT, bild TEXT, bild2 TEXT, mp3 TEXT, setid INTEGER, stringIdentifier TEXT, symbolImage BLOB);
CREATE TABLE [set] (sid INTEGER PRIMARY KEY, SetName TEXT);
CREATE TABLE kategorie (katID INTEGER PRIMARY KEY, Kategorie TEXT);
CREATE TABLE kartekatZuo (kid INTEGER, katid INTEGER);
CREATE TABLE nutzer (uid INTEGER PRIMARY KEY, Name TEXT, Bild TEXT);
CREATE TABLE nutzerkartestatistik (uid INTEGER, kid INTEGER);
CREATE TABLE konfig (eigenschaft TEXT, wert TEXT);
