/*
 * Keeps one DataType object in memory, bound to an XML file that XmlSerializer reads and writes.
 * Load and Create save the current data before switching to a different file name, and Unload
 * saves before clearing. Each failed load replaces Data with a fresh DataType. Events report load
 * results, creation, saves and unloads, each raised synchronously inside the call that causes it.
 */
using System.IO;
using System.Xml.Serialization;

namespace DotNet.Common
{
    class XMLConfig<DataType>
        where DataType : new()
    {
        public delegate void DataInvoker(bool result, DataType data);

        /// <summary>
        /// Built once per instance for DataType and reused by every load and save.
        /// </summary>
        private XmlSerializer m_ser;		// XML Serializer
        private string m_filename;			// 文件名
        private DataType m_data;				// 数据

        public event DataInvoker Loaded;
        public event VoidInvoker Created;
        public event VoidInvoker Unloaded;
        public event VoidInvoker Saved;

        /// <summary>
        /// 当前数据
        /// </summary>
        public DataType Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        public string FileName
        {
            get { return m_filename; }
        }

        public XMLConfig()
        {
            m_ser = new XmlSerializer(typeof(DataType));
        }

        /// <summary>
        /// 读取文件
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool Load(string filename)
        {
            // Loaded fires whether or not the read worked. On failure it carries the fresh default
            // data.
            bool loadResult = LoadFile(filename);

            if (Loaded != null)
            {
                Loaded(loadResult, m_data);
            }
            return loadResult;
        }

        private bool LoadFile(string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                m_data = new DataType();
                return false;
            }

            // A different name, compared case-insensitively, first writes the current data to the
            // old file. Reloading the same name skips that save, so unsaved changes are replaced.
            if (m_filename != null && string.Compare(m_filename, filename, true) != 0)
            {
                // 先保存数据
                Save();
            }

            // The name is still kept, so a later Save creates the file with the default data.
            if (!File.Exists(filename))
            {
                // 文件不存在
                m_filename = filename;
                m_data = new DataType();
                return false;
            }

            // m_filename is set before parsing, so after a failed parse Save still targets this
            // file.
            try
            {
                // 读取新文件数据
                m_filename = filename;
                using (Stream stream = new FileStream(m_filename, FileMode.Open, FileAccess.Read))
                {
                    m_data = (DataType)m_ser.Deserialize(stream);
                    stream.Close();
                }
                return true;
            }
            catch
            {
                m_data = new DataType();
                return false;
            }
        }

        /// <summary>
        /// 创建并保存数据
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool Create(string filename)
        {
            // On the first call m_filename is null and differs from any name, so Save runs but
            // writes nothing.
            if (string.Compare(m_filename, filename, true) != 0)
            {
                // 先保存数据
                Save();
            }

            m_filename = filename;
            m_data = new DataType();

            if (Created != null)
            {
                Created();
            }

            // Writes the new file at once. Created handlers can fill Data before this save.
            return Save();
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            try
            {
                if (!string.IsNullOrEmpty(m_filename))
                {
                    // FileMode.Create truncates an existing file before serializing.
                    using (Stream stream = new FileStream(m_filename, FileMode.Create, FileAccess.Write))
                    {
                        m_ser.Serialize(stream, m_data);
                        stream.Close();
                    }

                    if (Saved != null)
                    {
                        Saved();
                    }

                    return true;
                }
                // Without a file name nothing is written and Saved is not raised.
                return false;
            }
            catch
            {
                // Any I/O or serialization error returns false without raising Saved.
                return false;
            }
        }

        /// <summary>
        /// 卸载当前项目
        /// </summary>
        public void Unload()
        {
            // Unloaded handlers run after this save but still see the old file name and data.
            Save();

            if (Unloaded != null)
            {
                Unloaded();
            }

            // Set to empty rather than null. A later Load of any name then calls Save, which
            // writes nothing for an empty name.
            m_filename = string.Empty;
            m_data = new DataType();
        }
    }
}
