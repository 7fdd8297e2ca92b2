/*
 * Reads and writes whole text files through one shared encoding, held in m_Encode, which starts as
 * UTF-8 and can be switched by name through Encode before a read or write. FileRead returns the
 * full contents, or null for a missing path. FileWrite appends or overwrites in one call, and
 * NewFile creates an empty file only when none exists.
 */
using System;
using System.Text;
using System.IO;

namespace USBAutorunGenerationTool
{
    public class FileIO
    {

        /// <summary>
        /// Shared by FileRead and FileWrite; a change made through Encode affects only calls made
        /// after it.
        /// </summary>
        private Encoding m_Encode;

        public FileIO()
        {
            m_Encode = Encoding.GetEncoding("utf-8");
        }

        /// <summary>
        /// The getter returns the web name, so after the constructor it reads "utf-8". The setter
        /// takes such a name, and for an unknown one GetEncoding throws and m_Encode keeps its old
        /// value.
        /// </summary>
        public string Encode
        {
            get
            {
                return m_Encode.WebName;
            }
            set
            {
                m_Encode = Encoding.GetEncoding(value);
            }
        }

        //--------------------------------------------------------------
        // 関 数 名：FileRead
        // 処　　理：ファイルを読み込む
        // パラメータ：FilePath : ファイルパス
        // 戻 り 値：読み込まれたデータ
        //           ファイルが存在しない場合は null
        // 備　　考：なし
        //--------------------------------------------------------------

        public string FileRead(string FilePath)
        {

            try
            {

                //ファイルが存在しない場合は終了

                if (File.Exists(FilePath) == false)
                {
                    return null;
                }

                //StreamReaderを作成

                StreamReader sr = new StreamReader(FilePath, m_Encode);

                //すべて読み込む

                string f = sr.ReadToEnd();
                // Closed before returning so the file handle is released. This StreamReader
                // constructor still detects a byte order mark, which can take precedence over
                // m_Encode.
                sr.Close();

                //返す

                return f;

            }
            catch (InvalidCastException e)
            {
                throw e;
            }

        }

        //--------------------------------------------------------------
        // 関 数 名：FileWrite
        // 処　　理：ファイルを書き込む
        // パラメータ：FilePath : ファイルパス
        //             Buffer   : 書き込む文字列
        //             Append   : true  : 追記する
        //                        false : 上書きする
        // 戻 り 値：0 : 正常終了
        // 備　　考：なし
        //--------------------------------------------------------------

        public int FileWrite(string FilePath, string Buffer, bool Append)
        {

            try
            {

                // StreamWriter rejects a buffer size of zero, so an empty Buffer gives Math.Max(0,
                // 1) = 1, while "abc" gives 3.
                int BufferSize = Math.Max(Buffer.Length, 1);

                //StreamWriterを作成
                StreamWriter sw = new StreamWriter(FilePath, Append, m_Encode, BufferSize);

                //バッファの内容を書き込み
                sw.Write(Buffer);

                //閉じる
                sw.Close();

                // 0 is the only value returned; failures come out as exceptions.
                return 0;

            }
            catch (InvalidCastException e)
            {
                throw e;
            }

        }

        //--------------------------------------------------------------
        // 関 数 名：NewFile
        // 処　　理：新規ファイルを作る
        // パラメータ：FilePath : ファイルのパス
        // 戻 り 値：なし
        // 備　　考：なし
        //--------------------------------------------------------------

        public void NewFile(string FilePath)
        {

            // An existing file is left untouched, because File.Create would truncate it to zero
            // length.
            if (File.Exists(FilePath))
            {
                return;
            }
            try
            {
                // Close releases the handle that File.Create opens, so a later FileWrite or
                // FileRead can open the file.
                File.Create(FilePath).Close();
            }
            catch (Exception e)
            {
                throw e;
            }

        }

    }
}
