/*
 * Holds one application's executable path and display title. Filename cuts the path down to its
 * last segment, and ConvertToString prefers the title and falls back to that file name.
 */
using System;

namespace TouchControl_configuration
{
    /// <summary>
    /// 除外アプリケーションを管理するクラス
    /// </summary>
    public class ExcludedApplication
    {
        private string _path;
        private string _title;

        public ExcludedApplication(string path, string title)
        {
            _path = path;
            _title = title;
        }

        /// <summary>
        /// 実行ファイルのフルパスを取得/設定する。
        /// </summary>
        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        /// <summary>
        /// タスクリストに表示される時のタイトル名を取得/設定する。
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public string Filename
        {
            get
            {
                // Splits on the last backslash: a path ending in \Windows\calc.exe gives calc.exe,
                // a path with no backslash is returned whole, and a trailing backslash gives an
                // empty name.
                int i = _path.LastIndexOf('\\');
                if (i == -1)
                {
                    return _path;
                }
                return _path.Substring(i + 1);
            }
        }

        /// <summary>
        /// Titleが設定されていれば、それを文字列化して返す。
        /// そうでなければPathから実行ファイル名を抽出して文字列化して返す。
        /// </summary>
        /// <returns></returns>
        public string ConvertToString()
        {
            // Only an empty title falls back to Filename; any other value, null included, is
            // returned as Title.
            if(_title != "")
            {
                return this.Title;
            }
            else
            {
                return this.Filename;
            }
        }
    }
}
