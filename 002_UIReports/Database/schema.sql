-- The program's database (SQLite). Program.cs makes a missing database file from this schema.
-- Each part of the business layer keeps its tables in its own section below.

