-- The operation log (CaltaFen.ROL.DataAccess.LogUtils): one row per entry, its kind a
-- CaltaFen.Framework.LogKind.
--   mysql ROL < CaltaFen.ROL.DataAccess/Sql/log.sql
CREATE TABLE IF NOT EXISTS SYS_LOG (
  ID           BIGINT       NOT NULL AUTO_INCREMENT,
  LogKind      INT          NOT NULL,
  Description  VARCHAR(255) NULL,
  Detail       TEXT         NULL,
  UserID       INT          NOT NULL DEFAULT 0,
  ModuleName   VARCHAR(64)  NULL,
  OccurTime    DATETIME     NOT NULL,
  TaskId       INT          NOT NULL DEFAULT 0,
  DataAreaCode VARCHAR(64)  NULL,
  PRIMARY KEY (ID)
);
