-- Schema of the four databases the background service writes and the GUI reads.
-- The service stand-in and the tests run this whole file against each of config.db, agents.db,
-- threats.db and cfcevents.db; each database uses only its own tables.

-- config.db and agents.db: one key/value table. Flags and numbers are integer literals.
CREATE TABLE IF NOT EXISTS general (
    key   TEXT PRIMARY KEY NOT NULL,
    value
);

-- threats.db
CREATE TABLE IF NOT EXISTS threats (
    ID   TEXT PRIMARY KEY NOT NULL,
    json TEXT NOT NULL DEFAULT ''
);
CREATE TABLE IF NOT EXISTS actions (
    id       INTEGER PRIMARY KEY AUTOINCREMENT,
    threatId TEXT    NOT NULL DEFAULT '',
    file     TEXT    NOT NULL DEFAULT '',
    time     TEXT    NOT NULL DEFAULT '',  -- UTC, 'yyyy-MM-dd HH:mm:ss'
    action   INTEGER NOT NULL,
    status   INTEGER NOT NULL DEFAULT 0,
    result   TEXT    NOT NULL DEFAULT ''
);
CREATE INDEX IF NOT EXISTS actions_threatId ON actions(threatId);

-- cfcevents.db
CREATE TABLE IF NOT EXISTS cfe_events (
    ID         INTEGER PRIMARY KEY AUTOINCREMENT,
    Time       INTEGER NOT NULL,              -- epoch seconds, UTC
    Policy     TEXT    NOT NULL DEFAULT '',
    Reason     INTEGER NOT NULL,
    strData    TEXT    NOT NULL DEFAULT '',
    Port       TEXT    NOT NULL DEFAULT '',
    IntData    TEXT    NOT NULL DEFAULT '',   -- TEXT: a decimal mask or 128 '0'/'1' characters
    scheme     TEXT    NOT NULL DEFAULT '',
    Domain     TEXT    NOT NULL DEFAULT '',
    Path       TEXT    NOT NULL DEFAULT '',
    Process    TEXT    NOT NULL DEFAULT '',
    User       TEXT    NOT NULL DEFAULT '',
    Address    TEXT    NOT NULL DEFAULT '',
    Blocked    INTEGER NOT NULL DEFAULT 0,
    Overridden INTEGER NOT NULL DEFAULT 0,
    PolicyId   TEXT    NOT NULL DEFAULT ''
);
