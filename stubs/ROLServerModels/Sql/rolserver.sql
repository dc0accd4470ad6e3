-- Tables of the ROL server stand-in (stubs/ROLServerModels) beside the definition tables of
-- CaltaFen.ROL.Definitions/Sql/definitions.sql (entity views SYS_ENTITY_VIEW, tasks
-- SYS_TASK_DEFINE, task periods SYS_TASK_PERIOD_DUR).

-- The entities of an entity view: a tree by ParentKey (NULL or empty for a root); Bblx is the
-- report type (the tree icon BBLX_<Bblx>).
CREATE TABLE IF NOT EXISTS ROL_ENTITY (
  ViewID                     INT NOT NULL,
  EntityKey                  VARCHAR(64) NOT NULL,
  ParentKey                  VARCHAR(64) NULL,
  Caption                    VARCHAR(255) NULL,
  Bblx                       VARCHAR(8) NULL,
  SortKey                    INT NOT NULL DEFAULT 0,
  PRIMARY KEY (ViewID, EntityKey)
);

-- Upload state of an entity's data for a task and period: 2 uploaded, 4 confirmed, 8 rejected;
-- no row is not uploaded.
CREATE TABLE IF NOT EXISTS ROL_ENTITY_STATE (
  TaskId                     INT NOT NULL,
  PeriodCode                 VARCHAR(64) NOT NULL,
  EntityKey                  VARCHAR(64) NOT NULL,
  State                      INT NOT NULL DEFAULT 0,
  PRIMARY KEY (TaskId, PeriodCode, EntityKey)
);

-- Named selection flags of an entity view, as the entity picker saves them.
CREATE TABLE IF NOT EXISTS ROL_ENTITY_FLAG (
  ViewID                     INT NOT NULL,
  FlagName                   VARCHAR(64) NOT NULL,
  EntityKey                  VARCHAR(64) NOT NULL,
  PRIMARY KEY (ViewID, FlagName, EntityKey)
);

-- Data areas (partitions) of a task.
CREATE TABLE IF NOT EXISTS ROL_DATA_AREA (
  TaskId                     INT NOT NULL,
  Code                       VARCHAR(64) NOT NULL,
  Title                      VARCHAR(255) NULL,
  SortKey                    INT NOT NULL DEFAULT 0,
  PRIMARY KEY (TaskId, Code)
);
