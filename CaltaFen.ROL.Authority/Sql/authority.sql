-- The control strings of the resource categories (CaltaFen.ROL.Authority.ControlStringDAOImpl):
-- one row per category, actor and resource, one character per operation.
--   mysql ROL < CaltaFen.ROL.Authority/Sql/authority.sql
CREATE TABLE IF NOT EXISTS SYS_AUTH_CONTROLSTRING (
  CATEGORY  VARCHAR(64)  NOT NULL,
  ACTORKEY  INT          NOT NULL,
  RESKEY    VARCHAR(128) NOT NULL,
  CTRLSTR   VARCHAR(64)  NULL,
  PRIMARY KEY (CATEGORY, ACTORKEY, RESKEY)
);

-- The links of users to roles (CaltaFen.ROL.Authority.UserLinkDAO); task 0 for the plain links.
CREATE TABLE IF NOT EXISTS SYS_AUTH_USERLINK (
  USERKEY   INT NOT NULL,
  ROLEKEY   INT NOT NULL,
  TASKID    INT NOT NULL DEFAULT 0,
  LINKORDER INT NOT NULL DEFAULT 0,
  PRIMARY KEY (USERKEY, ROLEKEY, TASKID)
);
