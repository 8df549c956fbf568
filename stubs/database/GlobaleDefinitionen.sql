-- Stand-in for the outside GlobaleDefinitionen database (employees and holidays) on SQL Server
-- (T-SQL): only what Projektmanagement reads, in its plainest form.
CREATE DATABASE GlobaleDefinitionen;
GO
USE GlobaleDefinitionen;
GO

CREATE TABLE dbo.Mitarbeiter (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Vorname nvarchar(50) NOT NULL,
    Nachname nvarchar(50) NOT NULL,
    Kuerzel nvarchar(10) NOT NULL
);

CREATE TABLE dbo.Feiertag (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Bezeichnung nvarchar(100) NOT NULL,
    Start datetime NOT NULL,
    Ende datetime NOT NULL
);
GO

CREATE PROCEDURE dbo.Projektierung_Mitarbeiter
AS
SELECT ID, Vorname, Nachname, Kuerzel FROM dbo.Mitarbeiter ORDER BY Nachname, Vorname;
GO

-- IsSelected tells whether the employee is a leader of the project.
CREATE PROCEDURE dbo.Projektierung_Mitarbeiter_MitZustaendigkeit @ProjektID int
AS
SELECT m.ID, m.Vorname, m.Nachname, m.Kuerzel,
       CAST(CASE WHEN EXISTS (SELECT 1 FROM [Großobjekt].dbo.Zustaendigkeit z
                              WHERE z.ProjektID = @ProjektID AND z.BenutzerID = m.ID)
                 THEN 1 ELSE 0 END AS bit) AS IsSelected
FROM dbo.Mitarbeiter m
ORDER BY m.Nachname, m.Vorname;
GO

-- Holidays that overlap the period, both ends included.
CREATE PROCEDURE dbo.Feiertage_in_Zeitraum @StartDatum datetime, @EndDatum datetime
AS
SELECT Start, Ende, Bezeichnung FROM dbo.Feiertag
WHERE Ende >= @StartDatum AND Start <= @EndDatum
ORDER BY Start;
GO
