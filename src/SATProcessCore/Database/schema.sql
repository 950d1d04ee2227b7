-- SATProcess: tables of the central database and of each project eBook database (one schema for both).
-- No apostrophe in these comments: the data provider splits the statements without reading comments.
-- Applied once per connection string by SqlHelper before first use.

-- Projects, the users who hold them, and this installations configuration (central database).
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
-- Estatus (the values of the lists of xANC710010/xSPR790010): 0 Procesando, 1 Detenido, 2 Completado,
-- 3 En espera, 4 En espera de recursos disponibles, 5 Reagendada, 6 Esperando metadatos; 7 Fallida.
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

-- Billing volumes (xSPC900010, xSPC920010): the companies with their daily invoice volume (central database).
-- TipoPromedio: 1 calculado, 2 configurado.
CREATE TABLE IF NOT EXISTS "Customers" (
    "Id" serial PRIMARY KEY,
    "ProjectId" integer NOT NULL,
    "Rfc" varchar(13) NOT NULL,
    "Nombre" varchar(300) NOT NULL DEFAULT '',
    "PromedioConfiguradoEmitido" double precision NOT NULL DEFAULT 0,
    "PromedioCalculadoEmitido" double precision NOT NULL DEFAULT 0,
    "PromedioConfiguradoRecibido" double precision NOT NULL DEFAULT 0,
    "PromedioCalculadoRecibido" double precision NOT NULL DEFAULT 0,
    "TipoPromedio" integer NOT NULL DEFAULT 1
);

-- The CFDIs (invoices) of a project (eBook database), written by the SATProcess Service; read by the billing volumes
-- (and by the reconciliation and document viewer screens). Issued: RFCEmisorSAT is the company; received: RFCReceptorSAT.
CREATE TABLE IF NOT EXISTS "gMaestraSAT" (
    "NUM_DOC" serial PRIMARY KEY,
    "UUIDSAT" varchar(36) NOT NULL,
    "RFCEmisorSAT" varchar(13),
    "RFCReceptorSAT" varchar(13),
    "FechaFacturacionSAT" timestamp
);

-- Download requests and their monitor (xSPP120010 Solicitud de descarga, xSPP180010 Metadatos Históricos,
-- xSPP130010 Monitor de descargas, xSPP140010 Empresas, xSPP160010 Bitácora, xANC730010 Solicitud SAT, xSPP150010).
-- Central database: catalog of document types, their default schedules and the modules each needs.
CREATE TABLE IF NOT EXISTS "DocumentTypes" (
    "DocumentKey" varchar(60) PRIMARY KEY,
    "Name" varchar(200) NOT NULL
);

-- DefaultPeriodicity: ePeriodicidad (0 UnaVez, 1 Diario, 2 DiasSemana, 3 DiaMes); DefaultMonthRule: eReglasMensuales;
-- DefaultData: the units of time offered, separated by |; DefaultDaysOfWeek: DayOfWeek numbers separated by ,.
CREATE TABLE IF NOT EXISTS "DefaultDocumentTypeSchedules" (
    "Id" serial PRIMARY KEY,
    "DocumentKey" varchar(60) NOT NULL,
    "DefaultPeriodicity" integer NOT NULL DEFAULT 1,
    "DefaultData" text,
    "DefaultExecutionTime" timestamp,
    "DefaultInterval" integer NOT NULL DEFAULT 0,
    "DefaultRule" varchar(50),
    "DefaultUnitOfTime" varchar(50),
    "DefaultMonthRule" integer NOT NULL DEFAULT 0,
    "DefaultDaysOfWeek" varchar(50)
);

CREATE TABLE IF NOT EXISTS "RequiredModules" (
    "DocumentKey" varchar(60) NOT NULL,
    "ModuleName" varchar(60) NOT NULL,
    PRIMARY KEY ("DocumentKey", "ModuleName")
);

-- Scheduled documents (NUM_DOC) and the companies of each; statuses are eStatus (0 Programado, 1 En proceso,
-- 2 Finalizado, 3 Error, 4 Abortado), ExecutionType eExecutionType (0 Única, 1 Recurrente, 2 Diaria), ProcessAs eProcessAs.
CREATE TABLE IF NOT EXISTS "SchedulingDocuments" (
    "NUM_DOC" serial PRIMARY KEY,
    "DocumentKey" varchar(60) NOT NULL,
    "SchedulingKey" varchar(50),
    "ExecutionDate" timestamp NOT NULL,
    "ExecutionType" integer NOT NULL DEFAULT 0,
    "ProcessAs" integer NOT NULL DEFAULT 0,
    "Automatic" boolean NOT NULL DEFAULT false,
    "Manual" boolean NOT NULL DEFAULT true,
    "Status" integer NOT NULL DEFAULT 0,
    "DownloadStatus" integer NOT NULL DEFAULT 0,
    "VerificationStatus" integer NOT NULL DEFAULT 0,
    "Result" text,
    "Information" text,
    "StartDate" timestamp,
    "EndDate" timestamp,
    "ProgressPorcentage" numeric(5, 2) NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS "SchedulingCompanies" (
    "Id" serial PRIMARY KEY,
    "SchedulingDocumentId" integer NOT NULL REFERENCES "SchedulingDocuments" ("NUM_DOC") ON DELETE CASCADE,
    "CompanyId" integer NOT NULL,
    "Company" varchar(200),
    "Rfc" varchar(20),
    "Status" integer NOT NULL DEFAULT 0,
    "DownloadStatus" integer NOT NULL DEFAULT 0,
    "VerificationStatus" integer NOT NULL DEFAULT 0,
    "Information" text,
    "Result" text,
    "StartDate" timestamp,
    "EndDate" timestamp,
    "ProgressPorcentage" numeric(5, 2) NOT NULL DEFAULT 0
);

-- The schedule of a recurring document (SchedulingKey) and the range it recalculates at each run.
CREATE TABLE IF NOT EXISTS "ScheduledTasks" (
    "SchedulingKey" varchar(50) PRIMARY KEY,
    "DocumentKey" varchar(60) NOT NULL,
    "Date" timestamp NOT NULL,
    "Time" timestamp NOT NULL,
    "Frequency" integer NOT NULL DEFAULT 1,
    "Ocurrences" integer NOT NULL DEFAULT 0,
    "MonitorTime" integer NOT NULL DEFAULT 1,
    "Retries" integer NOT NULL DEFAULT 0,
    "RetryTime" integer NOT NULL DEFAULT 1,
    "Periodicity" integer NOT NULL,
    "MonthRule" integer NOT NULL DEFAULT 0,
    "DaysOfWeek" varchar(50),
    "DaysOfMonth" varchar(100),
    "DefaultInterval" integer NOT NULL DEFAULT 0,
    "DefaultRule" varchar(50),
    "DefaultUnitOfTime" varchar(50),
    "DefaultVoucherType" varchar(10)
);

-- What a one-off document downloads: its date range and criterion (0 range of dates, 1 list of UUIDs).
CREATE TABLE IF NOT EXISTS "DownloadCenterTemplateFields" (
    "Id" serial PRIMARY KEY,
    "IdDocumentoProgramado" integer NOT NULL REFERENCES "SchedulingDocuments" ("NUM_DOC") ON DELETE CASCADE,
    "FechaInicial" timestamp,
    "FechaFinal" timestamp,
    "CriterioDescarga" integer NOT NULL DEFAULT 0,
    "TipoComprobante" varchar(20)
);

CREATE TABLE IF NOT EXISTS "UUIDToDownload" (
    "Id" serial PRIMARY KEY,
    "IdTemplateFields" integer NOT NULL REFERENCES "DownloadCenterTemplateFields" ("Id") ON DELETE CASCADE,
    "UUID" varchar(50) NOT NULL
);

-- User requests sent by a scheduled document (the SATProcess Service splits them into SAT requests).
CREATE SEQUENCE IF NOT EXISTS "SolicitudesUsuario_IdInterno_seq";
ALTER TABLE "SolicitudesUsuario" ADD COLUMN IF NOT EXISTS "NUM_DOC" serial;
ALTER TABLE "SolicitudesUsuario" ADD COLUMN IF NOT EXISTS "ScheduledDocumentId" integer;
ALTER TABLE "SolicitudesUsuario" ADD COLUMN IF NOT EXISTS "IsACheck" boolean NOT NULL DEFAULT false;
ALTER TABLE "SolicitudesUsuario" ADD COLUMN IF NOT EXISTS "Mensaje" text;

-- SAT requests (project database) as the service reports them; EstatusAuditaNET is SolicitudSAT.Status,
-- TipoComprobante 0 Emitidos, 1 Recibidos.
ALTER TABLE "Solicitudes" ADD COLUMN IF NOT EXISTS "FechaSolicitud" timestamp NOT NULL DEFAULT now();
ALTER TABLE "Solicitudes" ADD COLUMN IF NOT EXISTS "RFCEmisor" varchar(20);
ALTER TABLE "Solicitudes" ADD COLUMN IF NOT EXISTS "TipoComprobante" integer NOT NULL DEFAULT 0;
ALTER TABLE "Solicitudes" ADD COLUMN IF NOT EXISTS "TipoSolicitud" varchar(50);
ALTER TABLE "Solicitudes" ADD COLUMN IF NOT EXISTS "EstatusAuditaNET" integer NOT NULL DEFAULT 0;
ALTER TABLE "Solicitudes" ADD COLUMN IF NOT EXISTS "CodEstatus" varchar(20);
ALTER TABLE "Solicitudes" ADD COLUMN IF NOT EXISTS "Mensaje" text;
ALTER TABLE "Solicitudes" ADD COLUMN IF NOT EXISTS "DownloadMethod" varchar(50);
ALTER TABLE "Solicitudes" ADD COLUMN IF NOT EXISTS "DownloadType" varchar(50);
ALTER TABLE "Solicitudes" ADD COLUMN IF NOT EXISTS "ImportationPercentage" numeric(5, 2) NOT NULL DEFAULT 0;
ALTER TABLE "Solicitudes" ADD COLUMN IF NOT EXISTS "InvoicesVsMetadataValidation" varchar(50);
ALTER TABLE "Solicitudes" ADD COLUMN IF NOT EXISTS "DownloadedInvoices" integer NOT NULL DEFAULT 0;
ALTER TABLE "Solicitudes" ADD COLUMN IF NOT EXISTS "DownloadedMetadata" integer NOT NULL DEFAULT 0;

-- History of each SAT request (central database).
CREATE TABLE IF NOT EXISTS "ControlSolicitudes" (
    "Id" serial PRIMARY KEY,
    "IdSolicitud" varchar(50),
    "Fecha" timestamp NOT NULL DEFAULT now(),
    "Resultado" varchar(50),
    "Estatus" varchar(50),
    "Accion" varchar(50),
    "Intentos" integer NOT NULL DEFAULT 1,
    "Mensaje" text
);

-- Execution logs the service writes: per scheduled document (central) and per project (eBook database).
-- LogType 3 is an error.
CREATE TABLE IF NOT EXISTS "ScheduledDocumentLog" (
    "Id" serial PRIMARY KEY,
    "SchedulingDocumentId" integer NOT NULL,
    "RFC" varchar(20),
    "Request" varchar(50),
    "StartDate" timestamp,
    "EndDate" timestamp,
    "ErrorMessage" text,
    "DescriptionStep" text,
    "NumberAttempt" integer NOT NULL DEFAULT 1,
    "LogType" integer NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS "LogUUIDs" (
    "Id" serial PRIMARY KEY,
    "SchedulingDocumentId" integer NOT NULL,
    "RFC" varchar(20),
    "UUID" varchar(50),
    "ExecutionStartDate" timestamp,
    "ErrorMessage" text,
    "DescriptionStep" text,
    "NumberAttempt" integer NOT NULL DEFAULT 1,
    "LogType" integer NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS "LogVerificationCancelled" (
    "Id" serial PRIMARY KEY,
    "SchedulingDocumentId" integer NOT NULL,
    "RFC" varchar(20),
    "ExecutionStartDate" timestamp,
    "ErrorMessage" text,
    "DescriptionStep" text,
    "NumberAttempt" integer NOT NULL DEFAULT 1,
    "LogType" integer NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS "BitacoraVisores" (
    "Id" serial PRIMARY KEY,
    "SchedulingDocumentId" integer NOT NULL,
    "RFC" varchar(20),
    "Date" timestamp,
    "ErrorMessage" text,
    "DescriptionStep" text,
    "NumberAttempt" integer NOT NULL DEFAULT 1,
    "LogType" integer NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS "BitacoraSituacionFiscal" (
    "Id" serial PRIMARY KEY,
    "SchedulingDocumentId" integer NOT NULL,
    "RFC" varchar(20),
    "Date" timestamp,
    "ErrorMessage" text,
    "DescriptionStep" text,
    "NumberAttempt" integer NOT NULL DEFAULT 1,
    "LogType" integer NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS "BitacoraOpinionCumplimiento" (
    "Id" serial PRIMARY KEY,
    "SchedulingDocumentId" integer NOT NULL,
    "RFC" varchar(20),
    "Date" timestamp,
    "ErrorMessage" text,
    "DescriptionStep" text,
    "NumberAttempt" integer NOT NULL DEFAULT 1,
    "LogType" integer NOT NULL DEFAULT 1
);

-- When the SATProcess Service last started (central database); retries must fit in the day it started.
CREATE TABLE IF NOT EXISTS "ServiceSettings" (
    "Id" serial PRIMARY KEY,
    "ServiceStartDate" timestamp NOT NULL
);

-- Project (eBook) database: the company, the modules installed with their licences, and the SAT metadata downloaded.
CREATE TABLE IF NOT EXISTS "Compania" (
    "Id" serial PRIMARY KEY,
    "Rfc" varchar(20) NOT NULL,
    "RazonSocial" varchar(300),
    "NombreComercial" varchar(300)
);

-- SerialKey empty: the module is on trial until ExpirationDate.
CREATE TABLE IF NOT EXISTS "Satellites" (
    "ProgramCode" varchar(60) PRIMARY KEY,
    "SerialKey" varchar(100),
    "ExpirationDate" timestamp,
    "LicenseEnabled" boolean NOT NULL DEFAULT false
);

CREATE TABLE IF NOT EXISTS "MetadatosSAT" (
    "UUID" varchar(50) PRIMARY KEY,
    "FechaEmision" timestamp NOT NULL
);

-- The catalog the program starts with: the documents this console requests, their modules and default schedules.
INSERT INTO "DocumentTypes" ("DocumentKey", "Name") VALUES ('CD_CFDI', 'CFDI'), ('CD_METADATOS', 'Metadatos')
    ON CONFLICT DO NOTHING;
INSERT INTO "RequiredModules" ("DocumentKey", "ModuleName") VALUES ('CD_CFDI', 'AUDITANET'), ('CD_METADATOS', 'AUDITANET')
    ON CONFLICT DO NOTHING;
INSERT INTO "DefaultDocumentTypeSchedules" ("Id", "DocumentKey", "DefaultPeriodicity", "DefaultData", "DefaultExecutionTime",
        "DefaultInterval", "DefaultRule", "DefaultUnitOfTime", "DefaultMonthRule", "DefaultDaysOfWeek")
    VALUES (1, 'CD_CFDI', 1, 'Día(s)|Semana(s)|Mes(es)', '2000-01-01 02:00', 1, 'Último(s)', 'Día(s)', 0, ''),
           (2, 'CD_METADATOS', 1, 'Día(s)|Semana(s)|Mes(es)', '2000-01-01 03:00', 1, 'Último(s)', 'Día(s)', 0, '')
    ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('"DefaultDocumentTypeSchedules"', 'Id'), GREATEST((SELECT max("Id") FROM "DefaultDocumentTypeSchedules"), 1));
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
ALTER TABLE "gMaestraSAT" ADD COLUMN IF NOT EXISTS "FechaTimbradoSAT" timestamp;
ALTER TABLE "gMaestraSAT" ADD COLUMN IF NOT EXISTS "FechaCancelacionSAT" timestamp;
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

-- Document viewer (xSPP190010): the CFDIs of the project database already copied to the blob container.
CREATE TABLE IF NOT EXISTS "DocumentsToImportInBlobStorage" (
    "UUID" varchar(40) PRIMARY KEY,
    "SentDate" timestamp NOT NULL DEFAULT now()
);

-- SAT user-request console (xANC710010 Solicitudes de descargas and its dialogs xANC720010, xANC700011, xANC750010,
-- xSPP800010), xSPR790010 Solicitudes de Usuario por Fecha, xSPR100010 Calendario, xANC510011 Avance de Descarga.
-- SolicitudesUsuario: TotalComprobantes (-1 while unknown) and PorcentajeDescarga are reported by the service;
-- IdRepaso is the repaso a request was made for.
ALTER TABLE "SolicitudesUsuario" ADD COLUMN IF NOT EXISTS "TotalComprobantes" integer NOT NULL DEFAULT -1;
ALTER TABLE "SolicitudesUsuario" ADD COLUMN IF NOT EXISTS "PorcentajeDescarga" integer NOT NULL DEFAULT 0;
ALTER TABLE "SolicitudesUsuario" ADD COLUMN IF NOT EXISTS "IdRepaso" integer NOT NULL DEFAULT 0;

-- Repasos (central database): TipoRepaso 0 Semanal, 1 Mensual, 2 Por rango de fechas; EstatusSolicitud as above.
CREATE TABLE IF NOT EXISTS "Repasos" (
    "ID" serial PRIMARY KEY,
    "IdProject" integer NOT NULL,
    "TipoRepaso" integer NOT NULL DEFAULT 0,
    "FechaInicial" timestamp NOT NULL,
    "FechaFinal" timestamp NOT NULL,
    "EstatusSolicitud" integer NOT NULL DEFAULT 0
);

-- SAT metadata of a project (eBook database): issuer and receiver, to compare each day with the CFDIs (gMaestraSAT).
ALTER TABLE "MetadatosSAT" ADD COLUMN IF NOT EXISTS "RfcEmisor" varchar(13);
ALTER TABLE "MetadatosSAT" ADD COLUMN IF NOT EXISTS "RfcReceptor" varchar(13);

-- Service configuration wizard (xSPC500012 with AddProyects, DocumentDownload, xSPP170010, xSPC100010, xSPC800010).
-- A default schedule: active or not, its name (the document type when empty), days of the month (comma separated) and,
-- once saved as a recurring document, the key of that schedule (ScheduledTasks.SchedulingKey).
ALTER TABLE "DefaultDocumentTypeSchedules" ADD COLUMN IF NOT EXISTS "Status" boolean NOT NULL DEFAULT true;
ALTER TABLE "DefaultDocumentTypeSchedules" ADD COLUMN IF NOT EXISTS "Name" varchar(200);
ALTER TABLE "DefaultDocumentTypeSchedules" ADD COLUMN IF NOT EXISTS "DefaultDaysOfMonth" varchar(100);
ALTER TABLE "DefaultDocumentTypeSchedules" ADD COLUMN IF NOT EXISTS "SchedulingKey" varchar(50);
ALTER TABLE "DefaultDocumentTypeSchedules" ADD COLUMN IF NOT EXISTS "DefaultVoucherType" varchar(10);

-- The download parameters SATProcessWS assigns to this installation (central database).
CREATE TABLE IF NOT EXISTS "AutomaticDownloadParams" (
    "Id" serial PRIMARY KEY,
    "LimiteCfdi" integer NOT NULL,
    "LimiteSolicitud" integer NOT NULL DEFAULT 0,
    "TotalDivisiones" integer NOT NULL DEFAULT 0
);

-- Project (eBook) database: where the project documents are downloaded.
CREATE TABLE IF NOT EXISTS "GeneralConfig" (
    "Id" serial PRIMARY KEY,
    "FolderFacturasEmitidas" text,
    "FolderFacturasRecibidas" text,
    "DownloadZipPath" text
);

ALTER TABLE "MetadatosSAT" ADD COLUMN IF NOT EXISTS "Total" numeric(18, 2) NOT NULL DEFAULT 0;
ALTER TABLE "MetadatosSAT" ADD COLUMN IF NOT EXISTS "Estatus" integer NOT NULL DEFAULT 1;
ALTER TABLE "gMaestraSAT" ADD COLUMN IF NOT EXISTS "TotalSAT" numeric(18, 2) NOT NULL DEFAULT 0;
ALTER TABLE "gMaestraSAT" ADD COLUMN IF NOT EXISTS "EstatusSAT" integer NOT NULL DEFAULT 1;
-- The check of each day, metadata against CFDIs of the company (issued and received). Estatus: 1 cuadrado,
-- 0 no cuadrado, -3 sin comprobantes, -5 abierto (últimas 72 hrs); a day without a row is -1 sin datos.
-- ValidadoCon: 0 UUID by UUID (its missing UUIDs are in CFDIsFaltantes), 1 by totals only (no list).
ALTER TABLE "CuadresDiarios" ADD COLUMN IF NOT EXISTS "Estatus" integer NOT NULL DEFAULT 0;
ALTER TABLE "CuadresDiarios" ADD COLUMN IF NOT EXISTS "ValidadoCon" integer NOT NULL DEFAULT 0;
ALTER TABLE "CuadresDiarios" ADD COLUMN IF NOT EXISTS "FechaComprobacion" timestamp NOT NULL DEFAULT now();
-- The UUIDs a check found on one side only. Ubicacion: where it is missing (CFDI or Metadatos);
-- TipoComprobante EMITIDO or RECIBIDO.
CREATE TABLE IF NOT EXISTS "CFDIsFaltantes" (
    "Id" serial PRIMARY KEY,
    "Fecha" timestamp NOT NULL,
    "UUID" varchar(50) NOT NULL,
    "RFCEmisor" varchar(13),
    "RFCReceptor" varchar(13),
    "Ubicacion" varchar(20) NOT NULL,
    "TipoComprobante" varchar(20) NOT NULL
);
-- Central database: the log of the daily checks of each project, the daily quota of UUID downloads from the SAT
-- portal (ScrapingControl: what each company downloaded on a day) and its limit.
CREATE TABLE IF NOT EXISTS "BitacoraCuadresDiarios" (
    "Id" serial PRIMARY KEY,
    "ProjectId" integer NOT NULL,
    "FechaConsulta" timestamp NOT NULL DEFAULT now(),
    "FechaInicial" timestamp,
    "FechaFinal" timestamp,
    "Usuario" varchar(20)
);
CREATE TABLE IF NOT EXISTS "ScrapingControl" (
    "Id" serial PRIMARY KEY,
    "CompanyId" integer NOT NULL,
    "Fecha" date NOT NULL DEFAULT current_date,
    "TotalDownloaded" integer NOT NULL DEFAULT 0,
    UNIQUE ("CompanyId", "Fecha")
);
ALTER TABLE "UUIDToDownload" ADD COLUMN IF NOT EXISTS "Downloaded" boolean NOT NULL DEFAULT false;

-- Global reconciliation (xANR200011, xANR200012 Cuadres Globales), central database: the last check of each month of
-- each project, metadata against CFDIs of the company (Coincidentes: UUIDs on both sides).
CREATE TABLE IF NOT EXISTS "CuadresGlobales" (
    "ProjectID" integer NOT NULL,
    "Anio" integer NOT NULL,
    "Mes" integer NOT NULL,
    "TotalMetadatos" integer NOT NULL DEFAULT 0,
    "TotalCFDI" integer NOT NULL DEFAULT 0,
    "Coincidentes" integer NOT NULL DEFAULT 0,
    "CuadraCantidad" boolean NOT NULL DEFAULT false,
    "CuadraTotal" boolean NOT NULL DEFAULT false,
    "CuadraVigentes" boolean NOT NULL DEFAULT false,
    "CuadraCancelados" boolean NOT NULL DEFAULT false,
    "FechaCalculo" timestamp NOT NULL DEFAULT now(),
    PRIMARY KEY ("ProjectID", "Anio", "Mes")
);
