/*
 * Computes a file's MD5 as lowercase hex, and handles paths as strings split only on '/': the last
 * segment, the parent, trimming a suffix in place, or joining a directory and a file name.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

public class FileUtils
{
    public static string GetFileMD5(string filePath)
    {
        byte[] Result;
        // FileMode.Open throws if the file doesn't exist; the hasher and the stream are both
        // disposed once the hash is computed.
        using (MD5 md5 = new MD5CryptoServiceProvider())
        using (FileStream file = new FileStream(filePath, FileMode.Open, FileAccess.Read))
        {
            Result = md5.ComputeHash(file);
        }
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < Result.Length; i++)
        {
            // "x2" writes each byte as two lowercase hex digits, so the 16-byte digest becomes 32
            // characters.
            sb.Append(Result[i].ToString("x2"));
        }
        return sb.ToString();
    }

    public static string GetFileName(string path)
    {
        if (string.IsNullOrEmpty(path))
            return string.Empty;

        // For "a/b/c.txt" this gives "c.txt", and a path ending in '/' gives an empty string.
        int index = path.LastIndexOf('/');
        if (index >= 0)
            path = path.Substring(index + 1);
        return path;

    }

    public static string GetFileParent(string path)
    {
        if (string.IsNullOrEmpty(path))
            return string.Empty;

        // For "a/b/c.txt" this gives "a/b"; a path with no '/' has an empty parent.
        int index = path.LastIndexOf('/');
        if (index >= 0)
            path = path.Substring(0, index);
        else
            path = string.Empty;
        return path;
    }

    /// <summary>
    /// 移除文件或文件夹后缀名
    /// </summary>
    /// <param name="path"></param>
    /// <param name="postfix"></param>
    public static void RemovePostfix(ref string path, string postfix)
    {
        if (path.EndsWith(postfix))
        {
            // For example, "Assets/a.meta" with ".meta" becomes "Assets/a"; a path without that
            // ending stays as it is.
            path = path.Substring(0, path.Length - postfix.Length);
        }
    }

    public static string CombinePath(string directory, string file)
    {
        // Joining "a/" or "a" with "b" gives "a/b" either way.
        if (directory.EndsWith("/"))
        {
            return directory + file;
        }
        else
        {
            return directory + "/" + file;
        }
    }
}
