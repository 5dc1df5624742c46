/*
 * Takes a file path and a suffix from the command line. Logs the file's MD5 hash, name, parent,
 * the path with the suffix removed and the rejoined path, then runs ls on the parent and cat on
 * the file.
 */
using UnityEngine;

public class Program
{
    public static void Main(string[] args)
    {
        string path = args[0];
        string name = FileUtils.GetFileName(path);
        string parent = FileUtils.GetFileParent(path);
        string withoutPostfix = path;
        FileUtils.RemovePostfix(ref withoutPostfix, args[1]);
        Debug.Log(FileUtils.GetFileMD5(path));
        Debug.Log(name);
        Debug.Log(parent);
        Debug.Log(withoutPostfix);
        Debug.Log(FileUtils.CombinePath(parent, name));
        ProcessStarter.StartProcess("ls", parent, false, 0);
        ProcessStarter.StartProcess("cat", path, true, 1);
    }
}
