-- Tables of the query definitions (CaltaFen.ROL.Query): templates and their groups, the blocks
-- of a template with their query info, titles, drags, enum levels and selected items, and the
-- calibers with their groups and items. Each column holds the member of the same name; ORDER is
-- reserved, so Order is kept in OrderKey.
--   mysql ROL < CaltaFen.ROL.Query/Sql/query.sql

CREATE TABLE IF NOT EXISTS SYS_QUERY_MODAL_GROUP (
  ID          INT NOT NULL PRIMARY KEY,
  Title       VARCHAR(255) NULL,
  ParentID    INT NOT NULL DEFAULT 0,
  FunType     INT NOT NULL DEFAULT 0,
  OrderKey    VARCHAR(64) NULL,
  ShareType   INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS SYS_QUERY_MODAL (
  ID          INT NOT NULL PRIMARY KEY,
  Title       VARCHAR(255) NULL,
  GroupId     INT NOT NULL DEFAULT 0,
  FunType     INT NOT NULL DEFAULT 0,
  OrderKey    VARCHAR(64) NULL,
  ShareType   INT NOT NULL DEFAULT 0,
  OwnerId     INT NOT NULL DEFAULT 0,
  Description TEXT NULL
);

CREATE TABLE IF NOT EXISTS SYS_QUERY_BLOCK (
  BlockId        INT NOT NULL PRIMARY KEY,
  ModalId        INT NOT NULL DEFAULT 0,
  BlockName      VARCHAR(255) NULL,
  BlockType      VARCHAR(32) NULL,
  Guid           VARCHAR(64) NULL,
  OwnerId        INT NOT NULL DEFAULT 0,
  BlockCondition TEXT NULL,
  SumRange       TEXT NULL,
  ShowSum        TINYINT(1) NOT NULL DEFAULT 0,
  ShowZero       TINYINT(1) NOT NULL DEFAULT 0,
  ShowList       TINYINT(1) NOT NULL DEFAULT 0,
  ViewRowCount   INT NOT NULL DEFAULT 0,
  PageRowCount   INT NOT NULL DEFAULT 0,
  BinaryData     LONGBLOB NULL,
  SamePeriodIncrease     TINYINT(1) NOT NULL DEFAULT 0,
  PreviousPeriodIncrease TINYINT(1) NOT NULL DEFAULT 0,
  RelationType   INT NOT NULL DEFAULT 0,
  MergeDirection VARCHAR(8) NULL
);
-- columns added since the first version of the table
ALTER TABLE SYS_QUERY_BLOCK ADD COLUMN IF NOT EXISTS BinaryData LONGBLOB NULL;
ALTER TABLE SYS_QUERY_BLOCK ADD COLUMN IF NOT EXISTS SamePeriodIncrease TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE SYS_QUERY_BLOCK ADD COLUMN IF NOT EXISTS PreviousPeriodIncrease TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE SYS_QUERY_BLOCK ADD COLUMN IF NOT EXISTS RelationType INT NOT NULL DEFAULT 0;
ALTER TABLE SYS_QUERY_BLOCK ADD COLUMN IF NOT EXISTS MergeDirection VARCHAR(8) NULL;

CREATE TABLE IF NOT EXISTS SYS_QUERY_INFO (
  ID          INT NOT NULL PRIMARY KEY,
  ModalId     INT NOT NULL DEFAULT 0,
  BlockId     INT NOT NULL DEFAULT 0,
  TaskIds     VARCHAR(255) NULL,
  `Condition` TEXT NULL,
  DataArea    VARCHAR(255) NULL
);
ALTER TABLE SYS_QUERY_INFO ADD COLUMN IF NOT EXISTS DataArea VARCHAR(255) NULL;

CREATE TABLE IF NOT EXISTS SYS_QUERY_TITLE (
  ID          INT NOT NULL PRIMARY KEY,
  BlockId     INT NOT NULL DEFAULT 0,
  Title       VARCHAR(255) NULL,
  Position    INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS SYS_QUERY_DRAG (
  Id             INT NOT NULL PRIMARY KEY,
  BlockId        INT NOT NULL DEFAULT 0,
  ModelId        INT NOT NULL DEFAULT 0,
  Title          VARCHAR(255) NULL,
  Code           VARCHAR(255) NULL,
  DragType       INT NOT NULL DEFAULT 0,
  LayoutType     INT NOT NULL DEFAULT 0,
  Position       INT NOT NULL DEFAULT 0,
  ViewId         INT NOT NULL DEFAULT 0,
  RefFieldId     INT NOT NULL DEFAULT 0,
  RefFields      VARCHAR(255) NULL,
  HasSelectItem  TINYINT(1) NOT NULL DEFAULT 0,
  SelectCode     TEXT NULL,
  SelectTitle    VARCHAR(255) NULL,
  SelectListText TEXT NULL,
  Prepose        INT NOT NULL DEFAULT 0,
  postpose       INT NOT NULL DEFAULT 0,
  EnumSplit      TINYINT(1) NOT NULL DEFAULT 0,
  DigDepth       INT NOT NULL DEFAULT 0,
  IsDigTemp      TINYINT(1) NOT NULL DEFAULT 0,
  HideDrag       TINYINT(1) NOT NULL DEFAULT 0,
  ShowSum        TINYINT(1) NOT NULL DEFAULT 0,
  ForwardSum     TINYINT(1) NOT NULL DEFAULT 0,
  ShowCodeImp    INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS SYS_QUERY_LEVEL (
  ID          INT NOT NULL PRIMARY KEY,
  DragId      INT NOT NULL DEFAULT 0,
  FieldId     INT NOT NULL DEFAULT 0,
  Level       INT NOT NULL DEFAULT 0,
  Visible     TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS SYS_QUERY_SELECTITEM (
  ID              INT NOT NULL PRIMARY KEY,
  DragId          INT NOT NULL DEFAULT 0,
  Code            TEXT NULL,
  Title           VARCHAR(255) NULL,
  Guid            VARCHAR(64) NULL,
  TaskId          INT NOT NULL DEFAULT 0,
  FieldType       INT NOT NULL DEFAULT 0,
  DotNum          INT NOT NULL DEFAULT 0,
  JECS            INT NOT NULL DEFAULT 0,
  SortType        INT NOT NULL DEFAULT 0,
  ShowCodeImp     INT NOT NULL DEFAULT 0,
  GatherType      INT NOT NULL DEFAULT 0,
  IsHotZB         TINYINT(1) NOT NULL DEFAULT 0,
  HotRelatedBlock INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS SYS_QUERY_CALIBER_GROUP (
  ID          INT NOT NULL PRIMARY KEY,
  Title       VARCHAR(255) NULL,
  ParentID    INT NOT NULL DEFAULT 0,
  OrderKey    VARCHAR(64) NULL
);

CREATE TABLE IF NOT EXISTS SYS_QUERY_CALIBER (
  ID          INT NOT NULL PRIMARY KEY,
  Title       VARCHAR(255) NULL,
  GroupId     INT NOT NULL DEFAULT 0,
  OrderKey    VARCHAR(64) NULL
);

CREATE TABLE IF NOT EXISTS SYS_QUERY_CALIBER_ITEM (
  ID          INT NOT NULL PRIMARY KEY,
  CaliberId   INT NOT NULL DEFAULT 0,
  Title       VARCHAR(255) NULL,
  Formula     TEXT NULL,
  OrderKey    VARCHAR(64) NULL
);
