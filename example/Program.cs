/*
 * Prints the configured server and local databases and the on/off state of the four authority
 * switches. It then loads the enrolled persons from the XML file named by the first argument into
 * an IrisCodeListMgr and matches each further argument as an image. The manager is set on the
 * ProConfig singleton before its list is built. Each image is pushed into and popped back off
 * IrisConfig's Q1 before MatchOneEye, and GetUserForIndex turns the resulting index back into a
 * person.
 */
using System;
using System.Data;
using System.IO;
using irisMemory;

namespace example
{
    /// <summary>
    /// Reads the settings, loads the enrolled persons into the matcher and identifies each image.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            // Needs the persons file and at least one image; with fewer arguments it prints the
            // usage line and exits with 1.
            if (args.Length < 2)
            {
                Console.WriteLine("usage: dotnet run --project example -- PERSONS.xml IMAGE...");
                return 1;
            }

            AppConfig appConfig = AppConfig.GetInstance();
            DbServerConfig dbServerConfig = appConfig.DbServerConfig;
            AuthConfig authConfig = appConfig.AuthConfig;
            // A missing setting comes back null and concatenates as an empty string.
            Console.WriteLine("server database: " + dbServerConfig.ServerIp + ":" + dbServerConfig.ServerDatabasePort + "/" + dbServerConfig.ServerDatabaseName);
            Console.WriteLine("local database: " + appConfig.DbLocalConfig.LocalDatabaseName);
            Console.WriteLine("print: " + OnOff(authConfig.HasPrintAuthority) + ", door: " + OnOff(authConfig.HasOpenDoorAuthority)
                + ", temperature: " + OnOff(authConfig.HasTempDtAuthority) + ", work: " + OnOff(authConfig.HasWorkAuthority));

            DataSet ds = new DataSet();
            ds.ReadXml(args[0]);
            IrisCodeListMgr codeListMgr = new IrisCodeListMgr();
            ProConfig.GetInstance().CodeListMgr = codeListMgr;
            codeListMgr.CreateList(ds);
            Console.WriteLine(codeListMgr.TotalUsers + " users");

            IrisConfig irisConfig = IrisConfig.GetInstance();
            for (int i = 1; i < args.Length; i++)
            {
                irisConfig.Q1.Push(File.ReadAllBytes(args[i]));
                byte[] byImage = irisConfig.Q1.Pop();
                float fHammingDistance;
                int LeftRight;
                int nIndex = codeListMgr.MatchOneEye(byImage, out fHammingDistance, out LeftRight);
                // Index 0 means no stored code was close enough; LeftRight is 2 for the right eye
                // and 1 for the left.
                if (nIndex == 0)
                    Console.WriteLine(args[i] + ": no match");
                else
                    Console.WriteLine(args[i] + ": " + codeListMgr.GetUserForIndex(nIndex) + ", " + (LeftRight == 2 ? "right" : "left")
                        + " eye, HD " + fHammingDistance.ToString("0.000"));
            }
            return 0;
        }

        static string OnOff(bool on)
        {
            return on ? "on" : "off";
        }
    }
}
