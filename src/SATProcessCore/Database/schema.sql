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
-- (and by the reconciliation and document viewer screens). Issued: RFCEmisorSAT is the company's; received: RFCReceptorSAT.
CREATE TABLE IF NOT EXISTS "gMaestraSAT" (
    "NUM_DOC" serial PRIMARY KEY,
    "UUIDSAT" varchar(36) NOT NULL,
    "RFCEmisorSAT" varchar(13),
    "RFCReceptorSAT" varchar(13),
    "FechaFacturacionSAT" timestamp
);
