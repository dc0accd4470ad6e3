-- A small query for the QueryDig example (ids 933xx): a region tree (华北 with 北京 and 天津,
-- 华东 with 上海 and 杭州, 华南), a sales table by region and month, and template 93331 with
-- block 93341: the three regions on the rows, sales and profit on the columns.
-- Load after CaltaFen.ROL.Definitions/Sql/definitions.sql and CaltaFen.ROL.Query/Sql/query.sql.
CREATE TABLE IF NOT EXISTS QD_REGION (CODE VARCHAR(20) NOT NULL PRIMARY KEY, NAME VARCHAR(50), PARENT VARCHAR(20));
CREATE TABLE IF NOT EXISTS QD_SALES (REGIONCODE VARCHAR(20) NOT NULL, MONTHCODE VARCHAR(6) NOT NULL, AMOUNT DECIMAL(18,2), PROFIT DECIMAL(18,2), PRIMARY KEY (REGIONCODE, MONTHCODE));
DELETE FROM QD_REGION;
DELETE FROM QD_SALES;
INSERT INTO QD_REGION VALUES ('N', '华北', NULL), ('N1', '北京', 'N'), ('N2', '天津', 'N'),
  ('E', '华东', NULL), ('E1', '上海', 'E'), ('E2', '杭州', 'E'), ('S', '华南', NULL);
-- a region's own rows hold the sums of its cities
INSERT INTO QD_SALES VALUES ('N', '202501', 300, 30), ('N', '202502', 150, 12), ('N1', '202501', 200, 20), ('N1', '202502', 100, 8),
  ('N2', '202501', 100, 10), ('N2', '202502', 50, 4), ('E', '202501', 420, 50), ('E1', '202501', 300, 40), ('E2', '202501', 120, 10),
  ('S', '202501', 80, 6);
DELETE FROM SYS_TABLE_DEFINE WHERE ID IN (93301, 93302);
DELETE FROM SYS_FIELD_DEFINE WHERE ID BETWEEN 93311 AND 93317;
DELETE FROM SYS_ENTITY_VIEW WHERE ID = 93321;
INSERT INTO SYS_TABLE_DEFINE (ID, Title, Code, TableName, BizKeyFieldsStr) VALUES
  (93301, '地区', 'QD_REGION', 'QD_REGION', '93311'), (93302, '销售', 'QD_SALES', 'QD_SALES', '93314,93316');
INSERT INTO SYS_FIELD_DEFINE (ID, Title, Code, FieldName, OwnerTableID, Type, ReferField, GatherType) VALUES
  (93311, '代码', 'CODE', 'CODE', 93301, 2, 0, 0), (93312, '名称', 'NAME', 'NAME', 93301, 2, 0, 0), (93313, '上级', 'PARENT', 'PARENT', 93301, 2, 0, 0),
  (93314, '地区', 'REGIONCODE', 'REGIONCODE', 93302, 2, 93311, 0), (93315, '销售额', 'AMOUNT', 'AMOUNT', 93302, 1, 0, 1),
  (93316, '月份', 'MONTHCODE', 'MONTHCODE', 93302, 2, 0, 0), (93317, '利润', 'PROFIT', 'PROFIT', 93302, 1, 0, 1);
INSERT INTO SYS_ENTITY_VIEW (ID, Title, TableID, IsDefault, CaptionFieldsStr, ParentPointerFieldID) VALUES (93321, '地区', 93301, 1, '93312', 93313);
DELETE FROM SYS_QUERY_MODAL WHERE ID = 93331;
DELETE FROM SYS_QUERY_BLOCK WHERE BlockId = 93341;
DELETE FROM SYS_QUERY_INFO WHERE ID = 93351;
DELETE FROM SYS_QUERY_DRAG WHERE Id IN (93361, 93362);
DELETE FROM SYS_QUERY_SELECTITEM WHERE ID BETWEEN 93371 AND 93375;
INSERT INTO SYS_QUERY_MODAL (ID, Title, FunType, OrderKey) VALUES (93331, '地区销售查询', 1, '93331');
INSERT INTO SYS_QUERY_BLOCK (BlockId, ModalId, BlockName, Guid, ShowZero, ShowList) VALUES (93341, 93331, '地区销售', 'qd-93341', 1, 1);
INSERT INTO SYS_QUERY_INFO (ID, ModalId, BlockId, TaskIds) VALUES (93351, 93331, 93341, '1');
-- DragType 1 entity view, 0 field; LayoutType 0 rows, 1 columns; ShowCodeImp 2 titles
INSERT INTO SYS_QUERY_DRAG (Id, BlockId, ModelId, Title, DragType, LayoutType, Position, ViewId, RefFieldId, HasSelectItem, ShowCodeImp) VALUES
  (93361, 93341, 93331, '地区', 1, 0, 0, 93321, 93314, 1, 2), (93362, 93341, 93331, '指标', 0, 1, 1, 0, 0, 1, 0);
INSERT INTO SYS_QUERY_SELECTITEM (ID, DragId, Code, Title, FieldType, DotNum) VALUES
  (93371, 93361, 'N', '华北', 0, 0), (93372, 93361, 'E', '华东', 0, 0), (93373, 93361, 'S', '华南', 0, 0),
  (93374, 93362, '93315', '销售额', 1, 2), (93375, 93362, '93317', '利润', 1, 2);
