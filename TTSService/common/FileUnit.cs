/*
 * Static helpers for text files: an existence check, an append that first creates the folder, and
 * a whole-file read. The append and the read swallow every exception.
 */
using System;
using System.Linq;
using System.IO;

namespace TTSService.common
{
    public static class FileUnit
    {
        /** 
         * 文件是否存在 
         */
        public static bool exists(string path)
        {
            return File.Exists(path);
        }

        /** 
         * 追加文本内容 
         * 
         * @param path 文件路径 
         * @param file 文件名 
         * @param content String 追加的内容 
         */
        public static void appendWrite(string path, string file, string content)
        {
            try
            {
                // CreateDirectory also creates any missing parent folders.
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // Plain concatenation, so path must end with a separator: "logs\" and "a.txt" give
                // "logs\a.txt".
                string filepath = path + file;
                // Append creates the file when it is missing and positions writes at its end.
                FileStream fs = File.Open(filepath, FileMode.Append);
                StreamWriter writer = new StreamWriter(fs);
                writer.Write(content);
                writer.Close();
                writer.Dispose();
                fs.Close();
                fs.Dispose();
            }
            catch (Exception)
            {
            }
        }

        /** 
         * 读取文本内容 
         * 
         * @param path 文件路径 
         * @param file 文件名 
         * @return String 读取文本内容 
         */
        public static String readerFile(String path, String file)
        {
            string content = "";
            try
            {
                string filepath = path + file;
                if (File.Exists(filepath))
                {
                    // FileShare.ReadWrite lets the read proceed while another stream, such as an
                    // append, has the file open.
                    FileStream fs = File.Open(filepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    StreamReader reader = new StreamReader(fs);
                    content = reader.ReadToEnd();
                    reader.Close();
                    reader.Dispose();
                    fs.Close();
                    fs.Dispose();
                }
            }
            catch (Exception)
            {
            }
            // A missing file or a failed read both return an empty string, the same as an empty
            // file.
            return content;
        }
    }
}
