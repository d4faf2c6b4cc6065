// The host example: the client's part of opening the Copy Budget screen and no more. It makes the
// Session on the server's data file and the launch options from the command line, then starts
// Ice.Lib.App.Launch:
//   CopyBudgetHost DATAFILE [--agent AGENTID SCHEDNUM TASKNUM]
//                           [--process COMPANY SYSTEMCODE PROCESSID TASKNUM] [Column=Value ...]
using System;
using System.Collections;
using System.Windows.Forms;
using Ice.Core;
using Ice.Lib.Framework;
using Ice.UI.FormFunctions;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        LaunchFormOptions options = new LaunchFormOptions();
        Hashtable values = new Hashtable();
        for (int i = 1; i < args.Length; i++)
        {
            if (args[i] == "--agent")
                options = new ReportArgs { agentID = args[++i], angetSchedNum = long.Parse(args[++i]), agentTaskNum = int.Parse(args[++i]) };
            else if (args[i] == "--process")
                options = new ProcessArgs { processCompany = args[++i], processSystemCode = args[++i], processID = args[++i], taskNum = int.Parse(args[++i]) };
            else
                values[args[i].Substring(0, args[i].IndexOf('='))] = args[i].Substring(args[i].IndexOf('=') + 1);
        }
        if (values.Count > 0)
            options.ValueIn = values;
        Application.EnableVisualStyles();
        Application.Run(new Ice.Lib.App.Launch { Session = new Session(args[0]), LaunchFormOptions = options }.LaunchForm());
    }
}
