#!/usr/bin/env python3
# Stand-in for the background service (not ours) that feeds the GUI.
#
# Usage: python3 stubs/service.py GUI_DIR [DATA.sql]
#
# 1. Creates config.db, agents.db, threats.db and cfcevents.db in GUI_DIR where
#    they are missing, running the whole of stubs/schema.sql against each.
# 2. Fills them from DATA.sql (default stubs/default.sql). A line "-- NAME.db"
#    (e.g. "-- agents.db") starts a section; the statements of a section run
#    against that database in one transaction.
# 3. Prints each request line the GUI appends to GUI_DIR/gui_requests.txt,
#    until killed. Lines already in the file at start are not printed.
#
# Journal mode is DELETE (no WAL): the GUI notices changes by file writes.

import os
import re
import sqlite3
import sys
import time

HERE = os.path.dirname(os.path.abspath(__file__))
DATABASES = ["config.db", "agents.db", "threats.db", "cfcevents.db"]
SECTION = re.compile(r"^--\s*(config|agents|threats|cfcevents)\.db\s*$")


def connect(path):
    conn = sqlite3.connect(path, isolation_level=None)  # we issue BEGIN/COMMIT ourselves
    conn.execute("PRAGMA journal_mode=DELETE")
    return conn


def run_script(path, sql):
    conn = connect(path)
    try:
        conn.executescript("BEGIN;\n" + sql + "\nCOMMIT;")
    finally:
        conn.close()


def read_sections(data_file):
    """Return [(db name, sql text)] in file order."""
    sections = []
    with open(data_file, encoding="utf-8") as f:
        for number, line in enumerate(f, 1):
            m = SECTION.match(line.strip())
            if m:
                sections.append((m.group(1) + ".db", []))
            elif sections:
                sections[-1][1].append(line)
            elif line.strip() and not line.strip().startswith("--"):
                sys.exit("%s:%d: statement before any '-- NAME.db' line" % (data_file, number))
    return [(name, "".join(lines)) for name, lines in sections]


def watch_requests(gui_dir):
    path = os.path.join(gui_dir, "gui_requests.txt")
    offset = os.path.getsize(path) if os.path.exists(path) else 0
    pending = b""
    while True:
        time.sleep(0.5)
        try:
            size = os.path.getsize(path)
        except OSError:
            offset, pending = 0, b""  # file not there (yet, or removed)
            continue
        if size < offset:
            offset, pending = 0, b""  # file was truncated or replaced
        if size == offset:
            continue
        with open(path, "rb") as f:
            f.seek(offset)
            data = f.read()
        offset += len(data)
        pending += data
        *lines, pending = pending.split(b"\n")  # keep an unfinished last line for later
        for line in lines:
            line = line.decode("utf-8", "replace").strip()
            if line:
                print("request: " + line, flush=True)


def main():
    if len(sys.argv) not in (2, 3):
        sys.exit("usage: python3 stubs/service.py GUI_DIR [DATA.sql]")
    gui_dir = sys.argv[1]
    data_file = sys.argv[2] if len(sys.argv) == 3 else os.path.join(HERE, "default.sql")
    os.makedirs(gui_dir, exist_ok=True)

    with open(os.path.join(HERE, "schema.sql"), encoding="utf-8") as f:
        schema = f.read()
    for name in DATABASES:
        path = os.path.join(gui_dir, name)
        if not os.path.exists(path):
            run_script(path, schema)
            print("created " + path, flush=True)

    for name, sql in read_sections(data_file):
        run_script(os.path.join(gui_dir, name), sql)
        print("filled %s from %s" % (name, data_file), flush=True)

    print("watching " + os.path.join(gui_dir, "gui_requests.txt"), flush=True)
    try:
        watch_requests(gui_dir)
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
