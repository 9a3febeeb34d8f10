// Stand-in for the maker's data library (SystemHelpLibrary): its models, with the members the
// exam client uses.
namespace SystemHelpLibrary.Model
{
    public class JFT_Exam
    {
        public int Time;
    }

    public class JFT_ProblemType
    {
    }

    public class JFT_Match
    {
        public string ExamNumber;
        public int ProblemTypeId;
        public string MatchExamNumber;
    }

    public class JFT_Record
    {
        public int ResId;
        public string AddTime;
        public int Totals;
        public bool IfRight;
        public int Wrongs;
        public string ExamId;
    }

    public class JFT_Memory
    {
        public int ResId;
        public string AddTime;
        public int MemoryStep;
    }
}
