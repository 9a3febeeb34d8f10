// Stand-in for the maker's data library (SystemHelpLibrary): its business layer over the local
// SQLite database, with the calls the exam client makes.
using System;
using System.Collections.Generic;
using System.Data;

namespace SystemHelpLibrary.BLL
{
    public class JFT_Exam
    {
        /// <summary>The exam with this number, or null when there is none.</summary>
        public Model.JFT_Exam GetModelByNumber(string number)
        {
            DataTable table = Db.Query("SELECT Time FROM JFT_Exam WHERE ExamNumber = @p0", number);
            if (table.Rows.Count == 0)
            {
                return null;
            }
            return new Model.JFT_Exam { Time = Convert.ToInt32(table.Rows[0]["Time"]) };
        }
    }

    public class JFT_ProblemType
    {
        public List<Model.JFT_ProblemType> GetModels()
        {
            List<Model.JFT_ProblemType> list = new List<Model.JFT_ProblemType>();
            foreach (DataRow row in Db.Query("SELECT Id FROM JFT_ProblemType ORDER BY Id").Rows)
            {
                list.Add(new Model.JFT_ProblemType());
            }
            return list;
        }
    }

    public class JFT_Match
    {
        public List<Model.JFT_Match> Select()
        {
            List<Model.JFT_Match> list = new List<Model.JFT_Match>();
            foreach (DataRow row in Db.Query("SELECT ExamNumber, ProblemTypeId, MatchExamNumber FROM JFT_Match").Rows)
            {
                list.Add(new Model.JFT_Match
                {
                    ExamNumber = row["ExamNumber"].ToString(),
                    ProblemTypeId = Convert.ToInt32(row["ProblemTypeId"]),
                    MatchExamNumber = row["MatchExamNumber"].ToString()
                });
            }
            return list;
        }
    }

    public class JFT_Problem
    {
        /// <summary>Runs the statement it is given and returns its rows.</summary>
        public DataTable GetProblem(string sql)
        {
            return Db.Query(sql);
        }

        public DataTable GetProblemById(string resId)
        {
            return Db.Query("SELECT * FROM JFT_Problem WHERE ResId = @p0", resId);
        }
    }

    public class JFT_Record
    {
        /// <summary>The record of this problem in this exam, or null when there is none.</summary>
        public Model.JFT_Record GetModelByIdAndExamNumber(string resId, string examNumber)
        {
            DataTable table = Db.Query("SELECT * FROM JFT_Record WHERE ResId = @p0 AND ExamId = @p1", resId, examNumber);
            if (table.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = table.Rows[0];
            return new Model.JFT_Record
            {
                ResId = Convert.ToInt32(row["ResId"]),
                AddTime = row["AddTime"].ToString(),
                Totals = Convert.ToInt32(row["Totals"]),
                IfRight = Convert.ToBoolean(row["IfRight"]),
                Wrongs = Convert.ToInt32(row["Wrongs"]),
                ExamId = row["ExamId"].ToString()
            };
        }

        public bool ExistsByResidAndExamId(string resId, string examId)
        {
            return GetModelByIdAndExamNumber(resId, examId) != null;
        }

        public void UpdateModel(Model.JFT_Record model)
        {
            Db.Execute("UPDATE JFT_Record SET AddTime = @p0, Totals = @p1, IfRight = @p2, Wrongs = @p3 WHERE ResId = @p4 AND ExamId = @p5",
                model.AddTime, model.Totals, model.IfRight, model.Wrongs, model.ResId, model.ExamId);
        }

        public void InsertModel(Model.JFT_Record model)
        {
            Db.Execute("INSERT INTO JFT_Record (ResId, AddTime, Totals, IfRight, Wrongs, ExamId) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                model.ResId, model.AddTime, model.Totals, model.IfRight, model.Wrongs, model.ExamId);
        }
    }

    public class JFT_Memory
    {
        /// <summary>The memory step of this problem, or null when there is none.</summary>
        public Model.JFT_Memory GetModel(string resId)
        {
            DataTable table = Db.Query("SELECT * FROM JFT_Memory WHERE ResId = @p0", resId);
            if (table.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = table.Rows[0];
            return new Model.JFT_Memory
            {
                ResId = Convert.ToInt32(row["ResId"]),
                AddTime = row["AddTime"].ToString(),
                MemoryStep = Convert.ToInt32(row["MemoryStep"])
            };
        }

        public bool Exists(string resId)
        {
            return GetModel(resId) != null;
        }

        public void update(Model.JFT_Memory model)
        {
            Db.Execute("UPDATE JFT_Memory SET AddTime = @p0, MemoryStep = @p1 WHERE ResId = @p2", model.AddTime, model.MemoryStep, model.ResId);
        }

        public void Insert(Model.JFT_Memory model)
        {
            Db.Execute("INSERT INTO JFT_Memory (ResId, AddTime, MemoryStep) VALUES (@p0, @p1, @p2)", model.ResId, model.AddTime, model.MemoryStep);
        }
    }
}
