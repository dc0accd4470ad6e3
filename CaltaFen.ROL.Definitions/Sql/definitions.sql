-- Definition tables of CaltaFen.ROL.Definitions (MariaDB / MySQL).
-- Each column holds the definition member of the same name, Order is kept in OrderKey
-- (ORDER is a reserved word). Enum members are stored as their int values, flags as 0/1.
-- Load with: mysql <database> < definitions.sql

-- Tables. Code is the name expressions use (Code[FieldCode]), TableName is the physical table.
CREATE TABLE IF NOT EXISTS SYS_TABLE_DEFINE (
  ID                         INT NOT NULL,
  Title                      VARCHAR(255) NULL,
  OrderKey                   VARCHAR(255) NULL,
  Code                       VARCHAR(255) NULL,
  Description                TEXT NULL,
  Kind                       INT NOT NULL DEFAULT 0,
  GatherType                 INT NOT NULL DEFAULT 0,
  AllowBalanceGather         TINYINT(1) NOT NULL DEFAULT 0,
  BizKeyFieldsStr            VARCHAR(255) NULL,
  DictTreeStruct             VARCHAR(255) NULL,
  DimensionList              VARCHAR(255) NULL,
  DimensionName              VARCHAR(255) NULL,
  HugeRecord                 TINYINT(1) NOT NULL DEFAULT 0,
  NeedSynchronize            TINYINT(1) NOT NULL DEFAULT 0,
  OwnerGroupID               INT NOT NULL DEFAULT 0,
  PeriodFieldID              INT NOT NULL DEFAULT 0,
  RowIDFieldID               INT NOT NULL DEFAULT 0,
  SupportDatedVersion        TINYINT(1) NOT NULL DEFAULT 0,
  TableName                  VARCHAR(255) NULL,
  UseDataAreas               TINYINT(1) NOT NULL DEFAULT 0,
  VersionFlag                VARCHAR(255) NULL,
  ServerCode                 VARCHAR(255) NULL,
  UpdateTime                 DATETIME NULL,
  PRIMARY KEY (ID)
);

-- Fields of a table (OwnerTableID). A field read back takes its TableName from its table's Code.
CREATE TABLE IF NOT EXISTS SYS_FIELD_DEFINE (
  ID                         INT NOT NULL,
  Title                      VARCHAR(255) NULL,
  OrderKey                   VARCHAR(255) NULL,
  Code                       VARCHAR(255) NULL,
  Description                TEXT NULL,
  Type                       INT NOT NULL DEFAULT 0,
  Size                       INT NOT NULL DEFAULT 0,
  Nullable                   TINYINT(1) NOT NULL DEFAULT 0,
  FixedSize                  TINYINT(1) NOT NULL DEFAULT 0,
  GlobalUnique               TINYINT(1) NOT NULL DEFAULT 0,
  Temporary                  TINYINT(1) NOT NULL DEFAULT 0,
  IsMoneyMeasure             TINYINT(1) NOT NULL DEFAULT 0,
  NeedSynchronize            TINYINT(1) NOT NULL DEFAULT 0,
  FractionDigits             TINYINT UNSIGNED NOT NULL DEFAULT 0,
  ValueType                  INT NOT NULL DEFAULT 0,
  GatherType                 INT NOT NULL DEFAULT 0,
  AllowUndDeineCode          TINYINT(1) NOT NULL DEFAULT 0,
  AllowMultSelect            TINYINT(1) NOT NULL DEFAULT 0,
  AllowNotLeafNodeRefer      TINYINT(1) NOT NULL DEFAULT 0,
  ShowFormat                 VARCHAR(255) NULL,
  DefaultValue               VARCHAR(255) NULL,
  Verification               TEXT NULL,
  Calculation                TEXT NULL,
  OwnerTableID               INT NOT NULL DEFAULT 0,
  ReferField                 INT NOT NULL DEFAULT 0,
  FieldName                  VARCHAR(255) NULL,
  ServerCode                 VARCHAR(255) NULL,
  PRIMARY KEY (ID)
);

-- Entity views of a table (TableID), IsDefault marks the one GetDefaultEntityViewByTable gives.
CREATE TABLE IF NOT EXISTS SYS_ENTITY_VIEW (
  ID                         INT NOT NULL,
  Title                      VARCHAR(255) NULL,
  OrderKey                   VARCHAR(255) NULL,
  TableID                    INT NOT NULL DEFAULT 0,
  IsDefault                  TINYINT(1) NOT NULL DEFAULT 0,
  IconId                     INT NOT NULL DEFAULT 0,
  ShowCode                   TINYINT(1) NOT NULL DEFAULT 0,
  CaptionFieldsStr           VARCHAR(255) NULL,
  ParentPointerFieldID       INT NOT NULL DEFAULT 0,
  ParentPrefixCodeFieldID    INT NOT NULL DEFAULT 0,
  SortFieldsList             VARCHAR(255) NULL,
  RowFilterExpr              TEXT NULL,
  CacheMode                  INT NOT NULL DEFAULT 0,
  AllowUserSigns             TINYINT(1) NOT NULL DEFAULT 0,
  EnumItemMappingExp         TEXT NULL,
  FilterRowByAuthority       TINYINT(1) NOT NULL DEFAULT 0,
  InheritAuthority           TINYINT(1) NOT NULL DEFAULT 0,
  ServerCode                 VARCHAR(255) NULL,
  PRIMARY KEY (ID)
);

-- Tasks. EntitiesID lists the ids of the master entity views, comma separated.
CREATE TABLE IF NOT EXISTS SYS_TASK_DEFINE (
  ID                         INT NOT NULL,
  Title                      VARCHAR(255) NULL,
  OrderKey                   VARCHAR(255) NULL,
  Description                TEXT NULL,
  EntitiesID                 VARCHAR(255) NULL,
  FromPeriod                 VARCHAR(255) NULL,
  ToPeriod                   VARCHAR(255) NULL,
  RunOptions                 INT NOT NULL DEFAULT 0,
  SubmitCheckLevel           INT NOT NULL DEFAULT 0,
  WorkingGuide               TEXT NULL,
  TaskSign                   VARCHAR(255) NULL,
  TaskFileFix                VARCHAR(255) NULL,
  UseAnal                    TINYINT(1) NOT NULL DEFAULT 0,
  AnalSoureTaskId            INT NOT NULL DEFAULT 0,
  GroupName                  VARCHAR(255) NULL,
  TaskExtensionProperty      TEXT NULL,
  TaskPeriodOffset           INT NOT NULL DEFAULT 0,
  BigDataChanged             TINYINT(1) NOT NULL DEFAULT 0,
  ServerCode                 VARCHAR(255) NULL,
  UpdateTime                 DATETIME NULL,
  PRIMARY KEY (ID)
);

-- Write settings of a task period (WriteType: 0 allow, 1 by date, 2 denied).
CREATE TABLE IF NOT EXISTS SYS_TASK_PERIOD_DUR (
  TaskId                     INT NOT NULL DEFAULT 0,
  PeriodCode                 VARCHAR(64) NOT NULL,
  StartDate                  DATETIME NULL,
  EndDate                    DATETIME NULL,
  WriteStartDate             DATETIME NULL,
  WriteEndDate               DATETIME NULL,
  WriteType                  INT NOT NULL DEFAULT 0,
  ServerCode                 VARCHAR(255) NULL,
  UpdateTime                 DATETIME NULL,
  PRIMARY KEY (TaskId, PeriodCode)
);

-- Form groups of a task, ParentID 0 for a root group.
CREATE TABLE IF NOT EXISTS SYS_FORM_GROUP (
  ID                         INT NOT NULL,
  Title                      VARCHAR(255) NULL,
  OrderKey                   VARCHAR(255) NULL,
  ParentID                   INT NOT NULL DEFAULT 0,
  Description                TEXT NULL,
  TaskId                     INT NOT NULL DEFAULT 0,
  ServerCode                 VARCHAR(255) NULL,
  FetchCondition             TEXT NULL,
  PRIMARY KEY (ID)
);

-- Forms of a task, GroupID is the form group that holds the form.
CREATE TABLE IF NOT EXISTS SYS_FORM_DEFINE (
  ID                         INT NOT NULL,
  Title                      VARCHAR(255) NULL,
  OrderKey                   VARCHAR(255) NULL,
  TaskId                     INT NOT NULL DEFAULT 0,
  GroupID                    INT NOT NULL DEFAULT 0,
  Code                       VARCHAR(255) NULL,
  SubTitle                   VARCHAR(255) NULL,
  Description                TEXT NULL,
  SerialNumber               VARCHAR(255) NULL,
  MeasureUnit                VARCHAR(255) NULL,
  ActiveCondition            TEXT NULL,
  FillingGuide               TEXT NULL,
  TextData                   TEXT NULL,
  BinaryData                 LONGBLOB NULL,
  XlsData                    LONGBLOB NULL,
  AnalData                   LONGBLOB NULL,
  VersionFlag                VARCHAR(255) NULL,
  FormType                   INT NOT NULL DEFAULT 0,
  ServerCode                 VARCHAR(255) NULL,
  FormulaShare               TINYINT(1) NOT NULL DEFAULT 0,
  FetchCondition             TEXT NULL,
  BigDataChanged             TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
);

-- Data regions of a form (FormID).
CREATE TABLE IF NOT EXISTS SYS_DATA_REGION (
  ID                         INT NOT NULL,
  Title                      VARCHAR(255) NULL,
  OrderKey                   VARCHAR(255) NULL,
  FormID                     INT NOT NULL DEFAULT 0,
  RegionKind                 INT NOT NULL DEFAULT 0,
  RegionTop                  INT NOT NULL DEFAULT 0,
  RegionLeft                 INT NOT NULL DEFAULT 0,
  RegionBottom               INT NOT NULL DEFAULT 0,
  RegionRight                INT NOT NULL DEFAULT 0,
  RowsInFloatRegion          INT NOT NULL DEFAULT 0,
  SingleTableID              INT NOT NULL DEFAULT 0,
  BindingExpression          TEXT NULL,
  FilterCondition            TEXT NULL,
  FormHasDataProof           TINYINT(1) NOT NULL DEFAULT 0,
  FullDeleteByForm           TINYINT(1) NOT NULL DEFAULT 0,
  InputOrderFieldID          INT NOT NULL DEFAULT 0,
  ListPageSize               INT NOT NULL DEFAULT 0,
  SortFieldsList             VARCHAR(255) NULL,
  GetherSetting              VARCHAR(255) NULL,
  GatherFields               VARCHAR(255) NULL,
  CardInputFormID            INT NOT NULL DEFAULT 0,
  ServerCode                 VARCHAR(255) NULL,
  PRIMARY KEY (ID)
);

-- Data links (cells) of a region (DataRegionID).
CREATE TABLE IF NOT EXISTS SYS_DATA_LINK (
  ID                         INT NOT NULL,
  Title                      VARCHAR(255) NULL,
  OrderKey                   VARCHAR(255) NULL,
  DataRegionID               INT NOT NULL DEFAULT 0,
  PosX                       INT NOT NULL DEFAULT 0,
  PosY                       INT NOT NULL DEFAULT 0,
  RowNum                     INT NOT NULL DEFAULT 0,
  ColNum                     INT NOT NULL DEFAULT 0,
  LinkExpression             TEXT NULL,
  BindingExpression          TEXT NULL,
  EditMode                   INT NOT NULL DEFAULT 0,
  EnumStyle                  INT NOT NULL DEFAULT 0,
  SelectorViewID             INT NOT NULL DEFAULT 0,
  FormMaked                  TINYINT(1) NOT NULL DEFAULT 0,
  UseRowCond                 TINYINT(1) NOT NULL DEFAULT 0,
  UseColCond                 TINYINT(1) NOT NULL DEFAULT 0,
  FilterEnumItemByAuthority  TINYINT(1) NOT NULL DEFAULT 0,
  ServerCode                 VARCHAR(255) NULL,
  UpdateTime                 DATETIME NULL,
  PRIMARY KEY (ID)
);

-- Formulas of a scheme (SchemeID).
CREATE TABLE IF NOT EXISTS SYS_FORMULA_DEFINE (
  ID                         INT NOT NULL,
  Title                      VARCHAR(255) NULL,
  OrderKey                   VARCHAR(255) NULL,
  SchemeID                   INT NOT NULL DEFAULT 0,
  FormID                     INT NOT NULL DEFAULT 0,
  Code                       VARCHAR(255) NULL,
  Description                TEXT NULL,
  Expression                 TEXT NULL,
  DataItems                  TEXT NULL,
  AdjustItems                TEXT NULL,
  CheckType                  INT NOT NULL DEFAULT 0,
  SubmitCheckStrategy        INT NOT NULL DEFAULT 0,
  AutoExecute                TINYINT(1) NOT NULL DEFAULT 0,
  UseBalance                 TINYINT(1) NOT NULL DEFAULT 0,
  UseCalculate               TINYINT(1) NOT NULL DEFAULT 0,
  FormulaLevelCode           VARCHAR(255) NULL,
  ServerCode                 VARCHAR(255) NULL,
  PRIMARY KEY (ID)
);

-- Formula variables of a task, found by VarCode.
CREATE TABLE IF NOT EXISTS SYS_FORMULA_VAR (
  ID                         INT NOT NULL,
  Title                      VARCHAR(255) NULL,
  OrderKey                   VARCHAR(255) NULL,
  TaskId                     INT NOT NULL DEFAULT 0,
  VarCode                    VARCHAR(255) NULL,
  VarType                    INT NOT NULL DEFAULT 0,
  VarLen                     INT NOT NULL DEFAULT 0,
  FractionDigits             INT NOT NULL DEFAULT 0,
  InitType                   INT NOT NULL DEFAULT 0,
  InitVal                    VARCHAR(255) NULL,
  EnumIdNumber               INT NOT NULL DEFAULT 0,
  ServerCode                 VARCHAR(255) NULL,
  UpdateTime                 DATETIME NULL,
  PRIMARY KEY (ID)
);

