#if UNITY_EDITOR_OSX
using System.Diagnostics;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;

public class ProcessStarter
{
    ///<summary>
    ///description：打开一个程序，如果openShell为true，则先打开一个terminal，然后执行命令，shellExitType为负表示执行完不关闭shell，为0表示不关闭，为正表示关闭
    ///</summary>
    public static void StartProcess(string command, string argument, bool openShell, int shellExitType)
    {
        ProcessStartInfo start = new ProcessStartInfo();
        start.CreateNoWindow = false;
        start.ErrorDialog = true;
        start.UseShellExecute = false;

        string scriptCommand;
        if (openShell)
        {
            scriptCommand = command + " " + argument;
            if (shellExitType > 0)
            {
                scriptCommand += " ; exit; ";
            }
            else if (shellExitType < 0)
            {
                scriptCommand += " ; echo Press enter to exit: ; read n && exit; ";
            }

            start.FileName = "osascript";
            start.Arguments = "-e ' tell application \"Terminal\" to do script \" " + scriptCommand + " \" '";
            start.RedirectStandardOutput = false;
            start.RedirectStandardError = false;
            start.RedirectStandardInput = false;
        }
        else
        {
            start.FileName = command;
            start.Arguments = argument;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            start.RedirectStandardInput = true;
            start.StandardOutputEncoding = Encoding.UTF8;
            start.StandardErrorEncoding = Encoding.UTF8;
        }

        Process p = Process.Start(start);
        Task<string> output = null;
        Task<string> errors = null;
        if (!openShell)
        {
            // Read both pipes while the program runs, so that it never blocks on a full one, and
            // close its input, so that a program that reads it gets its end and doesn't wait.
            output = p.StandardOutput.ReadToEndAsync();
            errors = p.StandardError.ReadToEndAsync();
            p.StandardInput.Close();
        }
        p.WaitForExit();

        if (!openShell)
        {
            UnityEngine.Debug.Log(output.Result);

            string error = errors.Result.Trim();
            if (!string.IsNullOrEmpty(error))
            {
                UnityEngine.Debug.LogWarning(error);
            }
        }

        p.Close();
    }

}
#endif
