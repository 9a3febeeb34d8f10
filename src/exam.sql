-- Schema of the local exam database (exam.db in the program's folder), created on first use.
CREATE TABLE JFT_Exam (ExamNumber TEXT PRIMARY KEY, Time INTEGER NOT NULL);
CREATE TABLE JFT_ProblemType (Id INTEGER PRIMARY KEY);
CREATE TABLE JFT_Match (ExamNumber TEXT, ProblemTypeId INTEGER, MatchExamNumber TEXT);
CREATE TABLE JFT_Problem (ResId INTEGER PRIMARY KEY, ExamNumber TEXT, ProblemTypeId INTEGER);
CREATE TABLE JFT_Record (ResId INTEGER, AddTime TEXT, Totals INTEGER, IfRight INTEGER, Wrongs INTEGER, ExamId TEXT);
CREATE TABLE JFT_Memory (ResId INTEGER PRIMARY KEY, AddTime TEXT, MemoryStep INTEGER);
