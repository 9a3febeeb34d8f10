/*
 * Keeps the exam program's shared state in public static fields of Common, which carry no locking
 * or set-up order of their own. Most of these fields start null, empty or a sentinel until
 * assigned, and Volume takes the first character of the application's base directory. Course is a
 * plain record for a subject, and TiMuInfo holds one question's answer slots in parallel arrays
 * sized together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelvaRix;
using SystemControls;
using SystemHelpLibrary;
using SystemHelpLibrary.Model;
using SystemHelpLibrary.BLL;

namespace BelvaRix
{
    public class Common
    {

        /// <summary>
        /// 当前科目
        /// </summary>
        public static Course CurrentCourse = new Course();
        /// <summary>
        /// 准考证号
        /// </summary>
        public static string ExamNumber;


        /// <summary>
        /// 剩余考试时间
        /// </summary>
        public static int TestTimeleft=0;

        /// <summary>
        /// 当前考试操作文件名
        /// </summary>
        public static string operFile;

        /// <summary>
        /// 当前卷，
        /// </summary>
        public static string Volume = AppDomain.CurrentDomain.BaseDirectory.Substring(0, 1);

        /// <summary>
        /// 考生的操作
        /// </summary>
        public static List<TiMuInfo> UserAnswer = null;
        /// <summary>
        /// Null until assigned, like UserAnswer, so readers must run after it is set.
        /// </summary>
        public static List<TiMuInfo> TestAnswer = null;
        public static List<TiMuInfo> OperAnswer = null;

        /// <summary>
        /// 考试主界面
        /// </summary>
        public static Form MainFrm = null;

        public static List<SystemHelpLibrary.Model.JFT_ProblemType> ProblemTypeS = null;

        public static string CertificateNumber;
         public static string shenfenzheng = "";

        public static int QuestionNumber;

        public static int total;

        public static string danxuanti = "";
        public static string MultipleChoiceType = "";
        public static string panduanti = "";

        public static double Defen;
        public static double Zongfen;
        public static int iTerminal=-1;

        public static bool Practice = false;

        /// <summary>
        /// Starts with one empty string, so NewNumber[0] is readable before any assignment.
        /// </summary>
        public static string[] NewNumber = new string[] { "" };
    }

    /// <summary>
    /// 存储科目的相关信息
    /// </summary>
    public class Course
    {
        public string Name;//名称
        public string Sign;//标识
        public bool IsActive = false;//是否可用
        public string ParentName;//父标识
        public string Status;//考试状态
        public string SerialNumber;
        public string List;
        public string Css;
    }

    public class TiMuInfo
    {
        public string[] Answers;
        public double Score;
        public string ResID;
        public string kaodian;
        public int ProblemTypeId;
        public int ParentProblemTypeID;
        public int ParentID;


        /// <summary>
        /// For Asize 4, Answers, AnswersImg, pos and isAnswered each get four slots holding "",
        /// ".BMP", 0 and false.
        /// </summary>
        public TiMuInfo(int Asize)
        {
            _TiMuInfo(Asize);
            isTag = false;//打标记

        }
        /// <summary>
        /// Index i means the same slot in all four arrays, so they must stay equal in length; Asize
        /// 0 gives empty arrays and a negative Asize throws OverflowException.
        /// </summary>
        private void _TiMuInfo(int Asize)
        {
            Answers = new string[Asize];
            AnswersImg = new string[Asize];
            pos = new int[Asize];
            isAnswered = new bool[Asize];
            for (int i = 0; i < Asize; i++)
            {
                Answers[i] = "";
                AnswersImg[i] = ".BMP";
                pos[i] = 0;
                isAnswered[i] = false;
            }
        }

        public bool isTag = false;//是否有标记


        public bool[] isAnswered;

        public string[] AnswersImg;

        public int[] pos;


    }
}
