-- Stand-in for the outside Dispo database (dispatch orders) on SQL Server (T-SQL): only what
-- Projektmanagement reads, in its plainest form.
CREATE DATABASE Dispo;
GO
USE Dispo;
GO

CREATE TABLE dbo.Auftrag (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Gebiet int NOT NULL,
    Jahr int NOT NULL,
    LfdNr int NOT NULL,
    TA int NOT NULL,
    ObjektAnschrift nvarchar(200) NOT NULL,
    Wert decimal(18, 2) NOT NULL DEFAULT 0
);
GO

-- A filter that is not given (NULL) means no restriction.
CREATE PROCEDURE dbo.[DispoTelerik2_sel_AufträgeWithSuche] @Jahr int = NULL, @LfdNr int = NULL, @TA int = NULL
AS
SELECT ID, Gebiet, Jahr, LfdNr, TA, ObjektAnschrift, Wert
FROM dbo.Auftrag
WHERE (@Jahr IS NULL OR Jahr = @Jahr)
  AND (@LfdNr IS NULL OR LfdNr = @LfdNr)
  AND (@TA IS NULL OR TA = @TA)
ORDER BY Jahr, LfdNr, TA;
GO
