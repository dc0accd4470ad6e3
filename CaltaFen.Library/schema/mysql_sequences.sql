-- MySQL/MariaDB stand-in for Oracle sequences, as used by CaltaFen.Library
-- (MysqlSequence, DatabaseHelper, MysqlDataBaseObjectExist): a sequences table and the
-- seq_create / seq_nextval / seq_currval functions. Load it into the ROL database:
--   mysql ROL < CaltaFen.Library/schema/mysql_sequences.sql
CREATE TABLE IF NOT EXISTS sequences (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  seq_name VARCHAR(128) NOT NULL UNIQUE,
  current_value DECIMAL(28,0) NOT NULL,
  increment_by DECIMAL(28,0) NOT NULL,
  min_value DECIMAL(28,0) NOT NULL,
  max_value DECIMAL(28,0) NOT NULL
);

DROP FUNCTION IF EXISTS seq_create;
DROP FUNCTION IF EXISTS seq_currval;
DROP FUNCTION IF EXISTS seq_nextval;

DELIMITER //
-- The first seq_nextval gives the start value.
CREATE FUNCTION seq_create(p_name VARCHAR(128), p_min DECIMAL(28,0), p_max DECIMAL(28,0),
                           p_inc DECIMAL(28,0), p_start DECIMAL(28,0))
RETURNS INT MODIFIES SQL DATA
BEGIN
  INSERT INTO sequences (seq_name, current_value, increment_by, min_value, max_value)
  VALUES (p_name, p_start - p_inc, p_inc, p_min, p_max);
  RETURN 1;
END //

CREATE FUNCTION seq_currval(p_name VARCHAR(128))
RETURNS DECIMAL(28,0) READS SQL DATA
BEGIN
  DECLARE v DECIMAL(28,0);
  SELECT current_value INTO v FROM sequences WHERE seq_name = p_name;
  RETURN v;
END //

CREATE FUNCTION seq_nextval(p_name VARCHAR(128))
RETURNS DECIMAL(28,0) MODIFIES SQL DATA
BEGIN
  UPDATE sequences SET current_value = current_value + increment_by WHERE seq_name = p_name;
  RETURN seq_currval(p_name);
END //
DELIMITER ;
