-- SATProcess: tables of the central database and of each project's eBook database (one schema for both).
-- Applied once per connection string by SqlHelper before first use.

-- Projects, the users who hold them, and this installation's configuration (central database).
CREATE TABLE IF NOT EXISTS "Projects" (
    "Id" integer PRIMARY KEY,
    "Name" varchar(200) NOT NULL,
    "Key" varchar(50),
    "EbookConnectionString" text,
    "fiel" boolean NOT NULL DEFAULT false,
    "ciec" boolean NOT NULL DEFAULT false,
    "path" boolean NOT NULL DEFAULT false
);

CREATE TABLE IF NOT EXISTS "ProjectPermissions" (
    "UserInitials" varchar(20) NOT NULL,
    "ProjectId" integer NOT NULL REFERENCES "Projects" ("Id") ON DELETE CASCADE,
    PRIMARY KEY ("UserInitials", "ProjectId")
);

CREATE TABLE IF NOT EXISTS "ProjectConfig" (
    "Id" serial PRIMARY KEY,
    "IsCentral" boolean NOT NULL DEFAULT true,
    "Monitored" boolean NOT NULL DEFAULT true,
    "HasSatProcess" boolean NOT NULL DEFAULT true,
    "CentralConnectionString" text,
    "Version" varchar(20)
);

-- User download requests and the SAT requests they are split into.
-- Estatus: 0 Pendiente, 1 Procesando, 2 Completada, 3 Detenida, 4 Fallida, 5 Reagendar.
-- TipoComprobante: 0 Emitidos, 1 Recibidos. TipoEjecucion: 0 Diaria, 1 Semanal, 2 Mensual.
-- ModoEnvio: 0 DescargarXML, 1 Verificar, 2 SolicitarVerificar, 3 NoAutomatico.
CREATE TABLE IF NOT EXISTS "SolicitudesUsuario" (
    "IdInterno" varchar(50) PRIMARY KEY,
    "IdProject" integer NOT NULL DEFAULT 0,
    "NombreProyecto" varchar(200),
    "Fecha" timestamp NOT NULL DEFAULT now(),
    "FechaInicial" timestamp,
    "FechaFinal" timestamp,
    "TipoComprobante" integer NOT NULL DEFAULT 0,
    "TipoSolicitud" varchar(50),
    "Estatus" integer NOT NULL DEFAULT 0,
    "TipoEjecucion" integer NOT NULL DEFAULT 0,
    "ModoEnvio" integer NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS "Solicitudes" (
    "Id" serial PRIMARY KEY,
    "IdSolicitud" varchar(50),
    "IdInterno" varchar(50),
    "FechaInicial" timestamp,
    "FechaFinal" timestamp
);

-- Monthly closings per project (central database).
CREATE TABLE IF NOT EXISTS "GlobalClosings" (
    "ID" serial PRIMARY KEY,
    "ProjectID" integer NOT NULL,
    "ClosedYear" integer NOT NULL,
    "ClosedMonth" integer NOT NULL,
    "IsClosed" boolean NOT NULL DEFAULT true,
    "ClosingDate" timestamp,
    "ReopeningDate" timestamp,
    UNIQUE ("ProjectID", "ClosedYear", "ClosedMonth")
);

-- Historic analysis and incidents (xSPP110010 "Análisis de históricos", xSPP900010 "Incidencias").
-- Central database: the historics configuration and the log of each historic run.
CREATE TABLE IF NOT EXISTS "HistoricsConfiguration" (
    "ID" serial PRIMARY KEY,
    "Active" boolean NOT NULL DEFAULT true
);

CREATE TABLE IF NOT EXISTS "HistoricProjects" (
    "ID" integer PRIMARY KEY,
    "Name" varchar(200),
    "Process" boolean NOT NULL DEFAULT true
);

CREATE TABLE IF NOT EXISTS "HistoricalExecutionLog" (
    "ID" serial PRIMARY KEY,
    "ExecutionDate" timestamp NOT NULL DEFAULT now(),
    "WhoExecuted" varchar(20),
    "Status" boolean NOT NULL DEFAULT false,
    "SendedEmail" boolean NOT NULL DEFAULT false
);

-- Project (eBook) database: one analysis per project and run, one detail per month, the incidents of each month.
-- AnalysisMode/ExecutedAnalysis: 0 Both, 1 AllProcessed. Step: 0 Pending, 1 Analyzed, 2 Import, 3 Stopped.
-- InvoiceType: 0 Emitidos, 1 Recibidos. InvoiceStatus: 0 Vigente, 1 Cancelado.
CREATE TABLE IF NOT EXISTS "Analysis" (
    "ID" serial PRIMARY KEY,
    "ProjectID" integer NOT NULL,
    "ProjectName" varchar(200),
    "AnalysisMode" integer NOT NULL DEFAULT 0,
    "ExecutedAnalysis" integer NOT NULL DEFAULT 0,
    "ExecutionID" integer NOT NULL DEFAULT 0,
    "Solved" boolean NOT NULL DEFAULT false,
    "Result" text
);

CREATE TABLE IF NOT EXISTS "AnalysisDetail" (
    "ID" serial PRIMARY KEY,
    "AnalysisID" integer NOT NULL REFERENCES "Analysis" ("ID") ON DELETE CASCADE,
    "Year" integer NOT NULL,
    "MonthNumber" integer NOT NULL,
    "Metadata" integer NOT NULL DEFAULT 0,
    "Invoices" integer NOT NULL DEFAULT 0,
    "DifferencesInEmited" integer NOT NULL DEFAULT 0,
    "DifferencesInReceived" integer NOT NULL DEFAULT 0,
    "Step" integer NOT NULL DEFAULT 0,
    "WhoSolved" varchar(20),
    "Result" text,
    "StartDate" timestamp,
    "EndDate" timestamp,
    "Solved" boolean NOT NULL DEFAULT false,
    "DownloadedMetadata" boolean NOT NULL DEFAULT false,
    "Downloaded" boolean NOT NULL DEFAULT false,
    "Updated" boolean NOT NULL DEFAULT false
);

CREATE TABLE IF NOT EXISTS "Incidents" (
    "NUM_DOC" serial PRIMARY KEY,
    "AnalysisDetailID" integer NOT NULL REFERENCES "AnalysisDetail" ("ID") ON DELETE CASCADE,
    "UUID" varchar(40) NOT NULL,
    "BillingDate" timestamp,
    "CertificationDate" timestamp,
    "CancellationDate" timestamp,
    "InvoiceType" integer NOT NULL DEFAULT 0,
    "Total" numeric(18, 2) NOT NULL DEFAULT 0,
    "InvoiceStatus" integer NOT NULL DEFAULT 0,
    "Incorporated" boolean NOT NULL DEFAULT false,
    "ImportationMessage" text,
    "Xml" text,
    "IdentificationDate" timestamp DEFAULT now()
);

-- Project database: the CFDIs (gMaestraSAT), the SAT metadata of the historic downloads (gMetadataHistoric) and the
-- daily metadata (gMetadata), and the daily counts of metadata and CFDIs (CuadresDiarios). Columns are added one by
-- one so that the screens sharing these tables each add theirs.
CREATE TABLE IF NOT EXISTS "gMaestraSAT" ("NUM_DOC" serial PRIMARY KEY);
ALTER TABLE "gMaestraSAT" ADD COLUMN IF NOT EXISTS "UUIDSAT" varchar(40);
ALTER TABLE "gMaestraSAT" ADD COLUMN IF NOT EXISTS "FechaFacturacionSAT" timestamp;
ALTER TABLE "gMaestraSAT" ADD COLUMN IF NOT EXISTS "FechaTimbradoSAT" timestamp;
ALTER TABLE "gMaestraSAT" ADD COLUMN IF NOT EXISTS "FechaCancelacionSAT" timestamp;
ALTER TABLE "gMaestraSAT" ADD COLUMN IF NOT EXISTS "RFCEmisor" varchar(13);
ALTER TABLE "gMaestraSAT" ADD COLUMN IF NOT EXISTS "RFCReceptor" varchar(13);
ALTER TABLE "gMaestraSAT" ADD COLUMN IF NOT EXISTS "Total" numeric(18, 2);
ALTER TABLE "gMaestraSAT" ADD COLUMN IF NOT EXISTS "TipoComprobante" integer;
ALTER TABLE "gMaestraSAT" ADD COLUMN IF NOT EXISTS "EstatusSAT" integer;
ALTER TABLE "gMaestraSAT" ADD COLUMN IF NOT EXISTS "XML" text;

CREATE TABLE IF NOT EXISTS "gMetadataHistoric" ("ID" serial PRIMARY KEY);
CREATE TABLE IF NOT EXISTS "gMetadata" ("ID" serial PRIMARY KEY);
DO $$
DECLARE t text;
BEGIN
    FOREACH t IN ARRAY ARRAY['gMetadataHistoric', 'gMetadata'] LOOP
        EXECUTE format('ALTER TABLE %I ADD COLUMN IF NOT EXISTS "UUID" varchar(40)', t);
        EXECUTE format('ALTER TABLE %I ADD COLUMN IF NOT EXISTS "RFCEmisor" varchar(13)', t);
        EXECUTE format('ALTER TABLE %I ADD COLUMN IF NOT EXISTS "RFCReceptor" varchar(13)', t);
        EXECUTE format('ALTER TABLE %I ADD COLUMN IF NOT EXISTS "FechaEmision" timestamp', t);
        EXECUTE format('ALTER TABLE %I ADD COLUMN IF NOT EXISTS "FechaCertificacion" timestamp', t);
        EXECUTE format('ALTER TABLE %I ADD COLUMN IF NOT EXISTS "FechaCancelacion" timestamp', t);
        EXECUTE format('ALTER TABLE %I ADD COLUMN IF NOT EXISTS "Total" numeric(18, 2)', t);
        EXECUTE format('ALTER TABLE %I ADD COLUMN IF NOT EXISTS "Estatus" integer', t);
        EXECUTE format('ALTER TABLE %I ADD COLUMN IF NOT EXISTS "TipoComprobante" integer', t);
    END LOOP;
END $$;

CREATE TABLE IF NOT EXISTS "CuadresDiarios" ("Fecha" date PRIMARY KEY);
ALTER TABLE "CuadresDiarios" ADD COLUMN IF NOT EXISTS "EmitidasMeta" integer;
ALTER TABLE "CuadresDiarios" ADD COLUMN IF NOT EXISTS "EmitidasCFDI" integer;
ALTER TABLE "CuadresDiarios" ADD COLUMN IF NOT EXISTS "RecibidasMeta" integer;
ALTER TABLE "CuadresDiarios" ADD COLUMN IF NOT EXISTS "RecibidasCFDI" integer;

-- Company data of the project database (CLS_CompaniaBAL).
CREATE TABLE IF NOT EXISTS "Compania" ("Id" serial PRIMARY KEY);
ALTER TABLE "Compania" ADD COLUMN IF NOT EXISTS "RazonSocial" varchar(300);
ALTER TABLE "Compania" ADD COLUMN IF NOT EXISTS "NombreComercial" varchar(300);

-- Document viewer (xSPP190010): the CFDIs of the project database already copied to the blob container.
CREATE TABLE IF NOT EXISTS "DocumentsToImportInBlobStorage" (
    "UUID" varchar(40) PRIMARY KEY,
    "SentDate" timestamp NOT NULL DEFAULT now()
);
