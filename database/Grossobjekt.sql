-- Großobjekt: the program's own database on SQL Server (T-SQL). Projects made from dispatch
-- orders, their phases, the leaders responsible for them and their work stages.
-- sel_Projekte reads the stand-ins of Dispo and GlobaleDefinitionen in stubs/database on the
-- same server.
CREATE DATABASE [Großobjekt];
GO
USE [Großobjekt];
GO

CREATE TABLE dbo.Projekt (
    ProjektID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DispoAuftragID int NOT NULL
);

CREATE TABLE dbo.Phase (
    PhaseID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ProjektID int NOT NULL,
    Bezeichnung nvarchar(100) NOT NULL,
    Start datetime NOT NULL,
    Ende datetime NOT NULL,
    ColorCode nvarchar(9) NULL
);

CREATE TABLE dbo.Zustaendigkeit (
    ProjektID int NOT NULL,
    BenutzerID int NOT NULL
);

CREATE TABLE dbo.Leistungsphase (
    LeistungsphaseID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ProjektID int NOT NULL,
    Phase int NOT NULL,
    Start datetime NOT NULL,
    Ende datetime NOT NULL
);
GO

-- One row per project and leader, ordered by leader, as the planning view groups them.
CREATE PROCEDURE dbo.sel_Projekte
AS
SELECT p.ProjektID, a.ID, a.Gebiet, a.Jahr, a.LfdNr, a.TA, a.ObjektAnschrift, a.Wert,
       m.Vorname + ' ' + m.Nachname AS Projektleiter, m.Kuerzel
FROM dbo.Projekt p
JOIN Dispo.dbo.Auftrag a ON a.ID = p.DispoAuftragID
JOIN dbo.Zustaendigkeit z ON z.ProjektID = p.ProjektID
JOIN GlobaleDefinitionen.dbo.Mitarbeiter m ON m.ID = z.BenutzerID
ORDER BY Projektleiter, p.ProjektID;
GO

CREATE PROCEDURE dbo.Leistungsphase_Insert @ProjektID int, @Phase int, @Start datetime, @Ende datetime
AS
INSERT INTO dbo.Leistungsphase (ProjektID, Phase, Start, Ende) VALUES (@ProjektID, @Phase, @Start, @Ende);
GO

CREATE PROCEDURE dbo.Leistungsphase_Update @LeistungsphaseID int, @Start datetime, @Ende datetime
AS
UPDATE dbo.Leistungsphase SET Start = @Start, Ende = @Ende WHERE LeistungsphaseID = @LeistungsphaseID;
GO
