-- A small database for the EntityTree example (ids 9501): one entity view of a company tree,
-- one monthly reporting task over it with two periods, upload states and two data areas.
-- Load after CaltaFen.ROL.Definitions/Sql/definitions.sql and stubs/ROLServerModels/Sql/rolserver.sql.
DELETE FROM SYS_ENTITY_VIEW WHERE ID = 9501;
DELETE FROM SYS_TASK_DEFINE WHERE ID = 9501;
DELETE FROM SYS_TASK_PERIOD_DUR WHERE TaskId = 9501;
DELETE FROM ROL_ENTITY WHERE ViewID = 9501;
DELETE FROM ROL_ENTITY_STATE WHERE TaskId = 9501;
DELETE FROM ROL_DATA_AREA WHERE TaskId = 9501;
INSERT INTO SYS_ENTITY_VIEW (ID, Title, OrderKey, TableID) VALUES (9501, '集团单位', '1', 0);
INSERT INTO SYS_TASK_DEFINE (ID, Title, OrderKey, EntitiesID, GroupName) VALUES (9501, '月度快报', '1', '9501', '示例');
INSERT INTO SYS_TASK_PERIOD_DUR (TaskId, PeriodCode) VALUES (9501, '2025Y0011'), (9501, '2025Y0012');
INSERT INTO ROL_DATA_AREA (TaskId, Code, Title, SortKey) VALUES (9501, 'A', '境内', 1), (9501, 'B', '境外', 2);
INSERT INTO ROL_ENTITY (ViewID, EntityKey, ParentKey, Caption, Bblx, SortKey) VALUES
  (9501, '1000', NULL, '集团总部', '0', 1),
  (9501, '1100', '1000', '华东公司', '1', 2),
  (9501, '1110', '1100', '上海分公司', '1', 3),
  (9501, '1120', '1100', '杭州分公司', '1', 4),
  (9501, '1200', '1000', '华南公司', '1', 5),
  (9501, '2000', NULL, '海外控股', '2', 6);
INSERT INTO ROL_ENTITY_STATE (TaskId, PeriodCode, EntityKey, State) VALUES
  (9501, '2025Y0012', '1110', 2), (9501, '2025Y0012', '1200', 4), (9501, '2025Y0011', '1120', 8);
