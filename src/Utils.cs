/*
 * Holds a shared run counter and program state, checks a key against a fixed list, and stores the
 * counter in a text file. SaveRuns writes the count on the first line of a file in the parent
 * folder of the system directory, followed by a fixed second line. LoadRuns reads that first line
 * back. Both methods swallow I/O and parse errors, so a failed load leaves g_runsCount unchanged,
 * at 50 when no load has succeeded yet.
 */
using System;
using System.IO;

namespace Ovulation.Predict
{
	class Utils
	{
        public const int g_maxRuns = 50;
        public static int g_runsCount = 50;

        public static enProgramState g_State = enProgramState.Blocked;
        
        public static bool CheckKey(int nKey)
        {
            int[] keys = { /* placeholder: valid license keys */ };
            // This is a linear search that returns true only on an exact match.
            for (int i = 0; i < keys.Length; i++)
            {
                if (nKey == keys[i])
                {
                    return true;
                }
            }
            return false;
        }

        public static void SaveRuns()
        {
            try
            {
                string sysPath = System.Environment.SystemDirectory;
                // Drops the last path segment, so C:\Windows\System32 becomes C:\Windows.
                sysPath = sysPath.Substring(0, sysPath.LastIndexOf("\\"));

                using (StreamWriter sw = File.CreateText(sysPath + "\\msgentn.log"))
                {
                    sw.WriteLine(g_runsCount.ToString());
                    sw.WriteLine("Version:Major=5, Minor=1, Build=2600, PlatForm=2, CSDVer=Service Pack 2, Free");
                    sw.Close();
                }

            }
            catch (Exception)
            {
            }
        }

        public static void LoadRuns()
        {
            //open file and read
            try
            {
                string sysPath = System.Environment.SystemDirectory;
                sysPath = sysPath.Substring(0, sysPath.LastIndexOf("\\"));

                using (StreamReader sr = File.OpenText(sysPath + "\\msgentn.log"))
                {
                    string line;
                    line = sr.ReadLine();
                    g_runsCount = int.Parse(line);
                    sr.Close();
                }
                // A stored count above 50 is reset to zero.
                if (g_runsCount > g_maxRuns)
                {
                    g_runsCount = 0;
                }
            }
            catch (Exception)
            {
            }
        }

        public static string regGetBuyURL(string publisher, string appName, string appVer)
        {
            string str = "";
            return str;
        }


    }
}
