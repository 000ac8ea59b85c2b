-- Schema of the XprJobsModule process database (SQLite form of the Access tables the code reads).
-- Text columns compare case-insensitively, as in Jet. "*" in Process or Material means all.
-- GetSpeedParameters reads the coefficients by position (columns 6..33), so the order matters.
CREATE TABLE [Process Data] (
   [Process] TEXT COLLATE NOCASE,
   [Material] TEXT COLLATE NOCASE,
   [Thickness] DOUBLE,
   [Sigma Clearence] DOUBLE,
   [Level A Kerf Width] DOUBLE,
   [Circle Kerf Width] DOUBLE,
   [Parameter C0 for lead-in] DOUBLE,
   [Parameter C1 for lead-in] DOUBLE,
   [Parameter C2 for lead-in] DOUBLE,
   [Parameter C3 for lead-in] DOUBLE,
   [Parameter C0 at point '2'] DOUBLE,
   [Parameter C1 at point '2'] DOUBLE,
   [Parameter C2 at point '2'] DOUBLE,
   [Parameter C3 at point '2'] DOUBLE,
   [Parameter C0 at point '3'] DOUBLE,
   [Parameter C1 at point '3'] DOUBLE,
   [Parameter C2 at point '3'] DOUBLE,
   [Parameter C3 at point '3'] DOUBLE,
   [Parameter C0 at point '4'] DOUBLE,
   [Parameter C1 at point '4'] DOUBLE,
   [Parameter C2 at point '4'] DOUBLE,
   [Parameter C3 at point '4'] DOUBLE,
   [Parameter C0 at point '5'] DOUBLE,
   [Parameter C1 at point '5'] DOUBLE,
   [Parameter C2 at point '5'] DOUBLE,
   [Parameter C3 at point '5'] DOUBLE,
   [Parameter C0 at point '6'] DOUBLE,
   [Parameter C1 at point '6'] DOUBLE,
   [Parameter C2 at point '6'] DOUBLE,
   [Parameter C3 at point '6'] DOUBLE,
   [Parameter C0 at point '7'] DOUBLE,
   [Parameter C1 at point '7'] DOUBLE,
   [Parameter C2 at point '7'] DOUBLE,
   [Parameter C3 at point '7'] DOUBLE,
   [Pierce Time] DOUBLE
);

CREATE TABLE [Mapping Material] (
   [Material] TEXT COLLATE NOCASE,
   [Material type] TEXT COLLATE NOCASE
);

CREATE TABLE [Mapping Process] (
   [Process] TEXT COLLATE NOCASE,
   [Process type] TEXT COLLATE NOCASE
);
