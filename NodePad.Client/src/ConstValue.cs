/*
 * Static state shared across the app. It holds the command-line file choice written by
 * App.OnStartup and the root folder under My Documents, where each category is a subfolder holding
 * its .xaml notes.
 */
using System;
using System.IO;

namespace NodePad.Client
{
    public static class ConstValue
    {
        /// <summary>
        /// 是否由命令行打开单个文件
        /// </summary>
        public static bool IsOpen { get; set; }

        /// <summary>
        /// 命令行给出的文件路径
        /// </summary>
        public static string FilePath { get; set; }

        /// <summary>
        /// 存放类别文件夹的目录，在用户的文档目录下
        /// </summary>
        public static string CurrentDirectory { get; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "NodePad");
    }
}
