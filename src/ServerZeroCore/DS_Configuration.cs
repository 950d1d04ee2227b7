using System.Data;
using System.Xml;

namespace ServerZeroCore
{
    /// <summary>
    /// El archivo de configuración de ServerZero (ServerZeroConfig.xml) como DataSet: su tabla GeneralConfig.
    /// </summary>
    public class DS_Configuration : DataSet
    {
        #region Constructors

        public DS_Configuration()
        {
            DataSetName = "DS_Configuration";
            GeneralConfig = new GeneralConfigDataTable();
            Tables.Add(GeneralConfig);
        }

        #endregion

        #region Properties

        public GeneralConfigDataTable GeneralConfig { get; }

        #endregion

        #region Methods

        /// <summary>Lee el archivo (sin esquema) en las tablas del DataSet.</summary>
        protected override void ReadXmlSerializable(XmlReader reader)
        {
            ReadXml(reader, XmlReadMode.IgnoreSchema);
        }

        #endregion

        #region Nested types

        /// <summary>La tabla GeneralConfig: ClientAlias, ClientHostName, ClientPort, ServicePort, WinUser, IsMonitorable.</summary>
        public class GeneralConfigDataTable : TypedTableBase<DataRow>
        {
            public GeneralConfigDataTable()
            {
                TableName = "GeneralConfig";
                Columns.Add("ClientAlias", typeof(string));
                Columns.Add("ClientHostName", typeof(string));
                Columns.Add("ClientPort", typeof(int));
                Columns.Add("ServicePort", typeof(int));
                Columns.Add("WinUser", typeof(string));
                Columns.Add("IsMonitorable", typeof(bool));
            }

            public int Count => Rows.Count;
        }

        #endregion
    }
}
