/*
 * Extension helpers for XML: ReadConfig turns a file path into a model, and XmlSerialize turns a
 * model into indented XML text that FileHelp.SaveFile can write.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Calrebex.Debugging.Common.Help
{
    /// <summary>
    /// XML读写
    /// </summary>
    public static class Function
    {
        /// <summary>
        /// 读取XML配置，文件不存在、为空或无法读取时返回null
        /// </summary>
        public static T ReadConfig<T>(this string path) where T : class
        {
            // A missing file returns null without logging anything.
            if (!File.Exists(path))
            {
                return null;
            }
            try
            {
                using (var reader = new StreamReader(path))
                {
                    // An empty or malformed file makes Deserialize throw. The catch below logs a
                    // warning and returns null, so callers can fall back with ??.
                    return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                GlobalParas.Log.Warn("读取配置文件失败：" + path + "，" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 序列化为XML文本
        /// </summary>
        public static string XmlSerialize(this object model)
        {
            var xml = new StringBuilder();
            // Indented output without the XML declaration.
            using (var writer = XmlWriter.Create(xml, new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true }))
            {
                // Serializes by the object's runtime type. The writer is disposed before the
                // builder is read, so all output is flushed.
                new XmlSerializer(model.GetType()).Serialize(writer, model);
            }
            return xml.ToString();
        }
    }
}
