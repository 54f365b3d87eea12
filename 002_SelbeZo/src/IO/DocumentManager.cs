/*
 * Writes a Document to a file with BinaryFormatter and reads it back as a Document. Save creates
 * or truncates the file through FileMode.Create; Load opens it read-only, throws
 * FileNotFoundException when it is missing, and the cast throws if the stream holds another type.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using SelbeZo.Core;

namespace SelbeZo.IO
{
    /// <summary>
    /// 画面文件（.tft）的读写：Document 按其 ISerializable 成员序列化
    /// </summary>
    public static class DocumentManager
    {
        public static Document Load(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                return (Document)new BinaryFormatter().Deserialize(fs);
            }
        }

        public static void Save(Document document, string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                new BinaryFormatter().Serialize(fs, document);
            }
        }
    }
}
