-- Sample data standing in for the exam package the client would receive:
-- one exam (its number and its time in minutes) and the problem types 1, 361 and 362.
INSERT INTO JFT_Exam (ExamNumber, Time) VALUES ('201600000001', 90);
INSERT INTO JFT_ProblemType (Id) VALUES (1), (361), (362);
