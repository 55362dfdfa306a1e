using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace MUXService
{
    [Serializable]
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    [XmlSchemaProvider("GetTypedDataSetSchema")]
    [XmlRoot("MUXSettings")]
    [HelpKeyword("vs.data.DataSet")]
    [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class MUXSettings : DataSet
    {
        private MUXSettingsDataTable tableMUXSettings;
        private SchemaSerializationMode _schemaSerializationMode;
        [DebuggerNonUserCode]
        protected MUXSettings(SerializationInfo info, StreamingContext context) : base(info, context, false)
        {
            if ((IsBinarySerialized(info, context) == true))
            {
                this.InitVars(false);
                CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler;
                this.Relations.CollectionChanged += schemaChangedHandler;
            }
            else
            {
                string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
                if ((this.DetermineSchemaSerializationMode(info, context) == SchemaSerializationMode.IncludeSchema))
                {
                    DataSet ds = new DataSet();
                    ds.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
                    if ((ds.Tables["MUXSettings"] != null))
                    {
                        this.Tables.Add(new MUXSettingsDataTable(ds.Tables["MUXSettings"]));
                    }
                    this.DataSetName = ds.DataSetName;
                    this.Prefix = ds.Prefix;
                    this.Namespace = ds.Namespace;
                    this.Locale = ds.Locale;
                    this.CaseSensitive = ds.CaseSensitive;
                    this.EnforceConstraints = ds.EnforceConstraints;
                    this.Merge(ds, false, MissingSchemaAction.Add);
                    this.InitVars();
                }
                else
                {
                    this.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
                }
                this.GetSerializationData(info, context);
                CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler;
                this.Relations.CollectionChanged += schemaChangedHandler;
            }
        }
        [DebuggerNonUserCode]
        public MUXSettings()
        {
            this.BeginInit();
            this.InitClass();
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DebuggerNonUserCode]
        public MUXSettingsDataTable _MUXSettings
        {
            get
            {
                return this.tableMUXSettings;
            }
        }
        [BrowsableAttribute(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DebuggerNonUserCode]
        public override SchemaSerializationMode SchemaSerializationMode
        {
            get
            {
                return this._schemaSerializationMode;
            }
            set
            {
                this._schemaSerializationMode = value;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DebuggerNonUserCode]
        public new DataTableCollection Tables
        {
            get
            {
                return base.Tables;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DebuggerNonUserCode]
        public new DataRelationCollection Relations
        {
            get
            {
                return base.Relations;
            }
        }
        [DebuggerNonUserCode]
        protected override void InitializeDerivedDataSet()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        [DebuggerNonUserCode]
        public override DataSet Clone()
        {
            MUXSettings cln = ((MUXSettings)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        [DebuggerNonUserCode]
        protected override bool ShouldSerializeTables()
        {
            return false;
        }
        [DebuggerNonUserCode]
        protected override bool ShouldSerializeRelations()
        {
            return false;
        }
        [DebuggerNonUserCode]
        protected override void ReadXmlSerializable(XmlReader reader)
        {
            if ((this.DetermineSchemaSerializationMode(reader) == SchemaSerializationMode.IncludeSchema))
            {
                this.Reset();
                DataSet ds = new DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["MUXSettings"] != null))
                {
                    this.Tables.Add(new MUXSettingsDataTable(ds.Tables["MUXSettings"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, MissingSchemaAction.Add);
                this.InitVars();
            }
            else
            {
                this.ReadXml(reader);
                this.InitVars();
            }
        }
        [DebuggerNonUserCode]
        protected override XmlSchema GetSchemaSerializable()
        {
            MemoryStream stream = new MemoryStream();
            this.WriteXmlSchema(new XmlTextWriter(stream, null));
            stream.Position = 0;
            return XmlSchema.Read(new XmlTextReader(stream), null);
        }
        [DebuggerNonUserCode]
        internal void InitVars(bool initTable)
        {
            this.tableMUXSettings = ((MUXSettingsDataTable)(this.Tables["MUXSettings"]));
            if ((initTable == true))
            {
                if ((this.tableMUXSettings != null))
                {
                    this.tableMUXSettings.InitVars();
                }
            }
        }
        [DebuggerNonUserCode]
        internal void InitVars()
        {
            this.InitVars(true);
        }
        [DebuggerNonUserCode]
        private void InitClass()
        {
            this.DataSetName = "MUXSettings";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/MUXSettings.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.tableMUXSettings = new MUXSettingsDataTable();
            this.Tables.Add(this.tableMUXSettings);
        }
        [DebuggerNonUserCode]
        private bool ShouldSerialize_MUXSettings()
        {
            return false;
        }
        [DebuggerNonUserCode]
        private void SchemaChanged(object sender, CollectionChangeEventArgs e)
        {
            if ((e.Action == CollectionChangeAction.Remove))
            {
                this.InitVars();
            }
        }
        [DebuggerNonUserCode]
        public static XmlSchemaComplexType GetTypedDataSetSchema(XmlSchemaSet xs)
        {
            MUXSettings ds = new MUXSettings();
            XmlSchemaComplexType type = new XmlSchemaComplexType();
            XmlSchemaSequence sequence = new XmlSchemaSequence();
            XmlSchemaAny any = new XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            XmlSchema dsSchema = ds.GetSchemaSerializable();
            if (xs.Contains(dsSchema.TargetNamespace))
            {
                MemoryStream s1 = new MemoryStream();
                MemoryStream s2 = new MemoryStream();
                try
                {
                    XmlSchema schema = null;
                    dsSchema.Write(s1);
                    for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); )
                    {
                        schema = ((XmlSchema)(schemas.Current));
                        s2.SetLength(0);
                        schema.Write(s2);
                        if ((s1.Length == s2.Length))
                        {
                            s1.Position = 0;
                            s2.Position = 0;
                            for (; ((s1.Position != s1.Length) 
                                        && (s1.ReadByte() == s2.ReadByte())); )
                            {
                                ;
                            }
                            if ((s1.Position == s1.Length))
                            {
                                return type;
                            }
                        }
                    }
                }
                finally
                {
                    if ((s1 != null))
                    {
                        s1.Close();
                    }
                    if ((s2 != null))
                    {
                        s2.Close();
                    }
                }
            }
            xs.Add(dsSchema);
            return type;
        }

        #region Data tables and rows

        [Serializable]
        [XmlSchemaProvider("GetTypedTableSchema")]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MUXSettingsDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnConnectionString;
            private DataColumn columnLogTransport;
            private DataColumn columnLogProcessing;
            private DataColumn columnListenPort;
            private DataColumn columnLogSocket;
            private DataColumn columnLogError;
            private DataColumn columnConnectionString2;
            private DataColumn columnEmailServerAddress;
            private DataColumn columnEmailServerPort;
            private DataColumn columnEmailUsername;
            private DataColumn columnEmailPassword;
            private DataColumn columnEmailSrcAddress;
            private DataColumn columnEmailDstAddress;
            private DataColumn columnEmailUseSSL;
            private DataColumn columnEmailUseAuth;
            private DataColumn columnFailoverTimeout;
            private DataColumn columnCTILinkPort;
            private DataColumn columnCTILinkPort2;
            private DataColumn columnCTILinkPassword;
            private DataColumn columnCTILinkPassword2;
            
            public event MUXSettingsRowChangeEventHandler MUXSettingsRowChanging;
            public event MUXSettingsRowChangeEventHandler MUXSettingsRowChanged;
            public event MUXSettingsRowChangeEventHandler MUXSettingsRowDeleting;
            public event MUXSettingsRowChangeEventHandler MUXSettingsRowDeleted;

            [DebuggerNonUserCode]
            protected MUXSettingsDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                this.InitVars();
            }

            [DebuggerNonUserCode]
            internal MUXSettingsDataTable(DataTable table)
            {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive))
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
                {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace))
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [DebuggerNonUserCode]
            public MUXSettingsDataTable()
            {
                this.TableName = "MUXSettings";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [DebuggerNonUserCode]
            public DataColumn ConnectionStringColumn
            {
                get
                {
                    return this.columnConnectionString;
                }
            }

            [DebuggerNonUserCode]
            public DataColumn LogTransportColumn
            {
                get
                {
                    return this.columnLogTransport;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn LogProcessingColumn
            {
                get
                {
                    return this.columnLogProcessing;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ListenPortColumn
            {
                get
                {
                    return this.columnListenPort;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn LogSocketColumn
            {
                get
                {
                    return this.columnLogSocket;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn LogErrorColumn
            {
                get
                {
                    return this.columnLogError;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ConnectionString2Column
            {
                get
                {
                    return this.columnConnectionString2;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn EmailServerAddressColumn
            {
                get
                {
                    return this.columnEmailServerAddress;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn EmailServerPortColumn
            {
                get
                {
                    return this.columnEmailServerPort;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn EmailUsernameColumn
            {
                get
                {
                    return this.columnEmailUsername;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn EmailPasswordColumn
            {
                get
                {
                    return this.columnEmailPassword;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn EmailSrcAddressColumn
            {
                get
                {
                    return this.columnEmailSrcAddress;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn EmailDstAddressColumn
            {
                get
                {
                    return this.columnEmailDstAddress;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn EmailUseSSLColumn
            {
                get
                {
                    return this.columnEmailUseSSL;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn EmailUseAuthColumn
            {
                get
                {
                    return this.columnEmailUseAuth;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn FailoverTimeoutColumn
            {
                get
                {
                    return this.columnFailoverTimeout;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn CTILinkPortColumn
            {
                get
                {
                    return this.columnCTILinkPort;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn CTILinkPort2Column
            {
                get
                {
                    return this.columnCTILinkPort2;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn CTILinkPasswordColumn
            {
                get
                {
                    return this.columnCTILinkPassword;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn CTILinkPassword2Column
            {
                get
                {
                    return this.columnCTILinkPassword2;
                }
            }
            
            [DebuggerNonUserCode()]
            [Browsable(false)]
            public int Count
            {
                get
                {
                    return this.Rows.Count;
                }
            }
            
            [DebuggerNonUserCode()]
            public MUXSettingsRow this[int index]
            {
                get
                {
                    return ((MUXSettingsRow)(this.Rows[index]));
                }
            }
            
            [DebuggerNonUserCode()]
            public MUXSettingsRow AddMUXSettingsRow(string ConnectionString, bool LogTransport, bool LogProcessing, int ListenPort, bool LogSocket, bool LogError, string ConnectionString2, string EmailServerAddress, int EmailServerPort, string EmailUsername, string EmailPassword, string EmailSrcAddress, string EmailDstAddress, bool EmailUseSSL, bool EmailUseAuth, int FailoverTimeout, int CTILinkPort, int CTILinkPort2, string CTILinkPassword, string CTILinkPassword2)
            {
                MUXSettingsRow rowMUXSettingsRow = ((MUXSettingsRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ConnectionString,
                        LogTransport,
                        LogProcessing,
                        ListenPort,
                        LogSocket,
                        LogError,
                        ConnectionString2,
                        EmailServerAddress,
                        EmailServerPort,
                        EmailUsername,
                        EmailPassword,
                        EmailSrcAddress,
                        EmailDstAddress,
                        EmailUseSSL,
                        EmailUseAuth,
                        FailoverTimeout,
                        CTILinkPort,
                        CTILinkPort2,
                        CTILinkPassword,
                        CTILinkPassword2};
                rowMUXSettingsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowMUXSettingsRow);
                return rowMUXSettingsRow;
            }
            
            [DebuggerNonUserCode()]
            public void AddMUXSettingsRow(MUXSettingsRow row)
            {
                this.Rows.Add(row);
            }
            
            [DebuggerNonUserCode()]
            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            [DebuggerNonUserCode()]
            public override DataTable Clone()
            {
                MUXSettingsDataTable cln = ((MUXSettingsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance()
            {
                return new MUXSettingsDataTable();
            }
            
            [DebuggerNonUserCode()]
            internal void InitVars()
            {
                this.columnConnectionString = base.Columns["ConnectionString"];
                this.columnLogTransport = base.Columns["LogTransport"];
                this.columnLogProcessing = base.Columns["LogProcessing"];
                this.columnListenPort = base.Columns["ListenPort"];
                this.columnLogSocket = base.Columns["LogSocket"];
                this.columnLogError = base.Columns["LogError"];
                this.columnConnectionString2 = base.Columns["ConnectionString2"];
                this.columnEmailServerAddress = base.Columns["EmailServerAddress"];
                this.columnEmailServerPort = base.Columns["EmailServerPort"];
                this.columnEmailUsername = base.Columns["EmailUsername"];
                this.columnEmailPassword = base.Columns["EmailPassword"];
                this.columnEmailSrcAddress = base.Columns["EmailSrcAddress"];
                this.columnEmailDstAddress = base.Columns["EmailDstAddress"];
                this.columnEmailUseSSL = base.Columns["EmailUseSSL"];
                this.columnEmailUseAuth = base.Columns["EmailUseAuth"];
                this.columnFailoverTimeout = base.Columns["FailoverTimeout"];
                this.columnCTILinkPort = base.Columns["CTILinkPort"];
                this.columnCTILinkPort2 = base.Columns["CTILinkPort2"];
                this.columnCTILinkPassword = base.Columns["CTILinkPassword"];
                this.columnCTILinkPassword2 = base.Columns["CTILinkPassword2"];
            }
            
            [DebuggerNonUserCode()]
            private void InitClass()
            {
                this.columnConnectionString = new DataColumn("ConnectionString", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnConnectionString);
                this.columnLogTransport = new DataColumn("LogTransport", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnLogTransport);
                this.columnLogProcessing = new DataColumn("LogProcessing", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnLogProcessing);
                this.columnListenPort = new DataColumn("ListenPort", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnListenPort);
                this.columnLogSocket = new DataColumn("LogSocket", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnLogSocket);
                this.columnLogError = new DataColumn("LogError", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnLogError);
                this.columnConnectionString2 = new DataColumn("ConnectionString2", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnConnectionString2);
                this.columnEmailServerAddress = new DataColumn("EmailServerAddress", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnEmailServerAddress);
                this.columnEmailServerPort = new DataColumn("EmailServerPort", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEmailServerPort);
                this.columnEmailUsername = new DataColumn("EmailUsername", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnEmailUsername);
                this.columnEmailPassword = new DataColumn("EmailPassword", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnEmailPassword);
                this.columnEmailSrcAddress = new DataColumn("EmailSrcAddress", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnEmailSrcAddress);
                this.columnEmailDstAddress = new DataColumn("EmailDstAddress", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnEmailDstAddress);
                this.columnEmailUseSSL = new DataColumn("EmailUseSSL", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnEmailUseSSL);
                this.columnEmailUseAuth = new DataColumn("EmailUseAuth", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnEmailUseAuth);
                this.columnFailoverTimeout = new DataColumn("FailoverTimeout", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnFailoverTimeout);
                this.columnCTILinkPort = new DataColumn("CTILinkPort", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCTILinkPort);
                this.columnCTILinkPort2 = new DataColumn("CTILinkPort2", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCTILinkPort2);
                this.columnCTILinkPassword = new DataColumn("CTILinkPassword", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCTILinkPassword);
                this.columnCTILinkPassword2 = new DataColumn("CTILinkPassword2", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCTILinkPassword2);
                this.columnConnectionString.DefaultValue = ("192.168.0.101:33333");
                this.columnLogTransport.DefaultValue = false;
                this.columnLogProcessing.DefaultValue = false;
                this.columnListenPort.DefaultValue = 33334;
                this.columnLogSocket.DefaultValue = false;
                this.columnLogError.DefaultValue = true;
                this.columnConnectionString2.DefaultValue = ("0.0.0.0:0");
                this.columnEmailServerAddress.DefaultValue = ("smtp.domain.com");
                this.columnEmailServerPort.DefaultValue = 25;
                this.columnEmailUsername.DefaultValue = ("username");
                this.columnEmailPassword.DefaultValue = ("password");
                this.columnEmailSrcAddress.DefaultValue = ("srcaddress@domain.com");
                this.columnEmailDstAddress.DefaultValue = ("dstaddress@domain.com");
                this.columnEmailUseSSL.DefaultValue = false;
                this.columnEmailUseAuth.DefaultValue = true;
                this.columnFailoverTimeout.DefaultValue = 300000;
                this.columnCTILinkPort.DefaultValue = 33321;
                this.columnCTILinkPort2.DefaultValue = 33321;
                this.columnCTILinkPassword.DefaultValue = ("1234");
                this.columnCTILinkPassword2.DefaultValue = ("1234");
                this.ExtendedProperties.Add("Generator_TablePropName", "_MUXSettings");
                this.ExtendedProperties.Add("Generator_UserTableName", "MUXSettings");
            }
            
            [DebuggerNonUserCode()]
            public MUXSettingsRow NewMUXSettingsRow()
            {
                return ((MUXSettingsRow)(this.NewRow()));
            }
            
            [DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MUXSettingsRow(builder);
            }

            [DebuggerNonUserCode()]
            protected override Type GetRowType()
            {
                return typeof(MUXSettingsRow);
            }

            [DebuggerNonUserCode()]
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if ((this.MUXSettingsRowChanged != null))
                {
                    this.MUXSettingsRowChanged(this, new MUXSettingsRowChangeEvent(((MUXSettingsRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if ((this.MUXSettingsRowChanging != null))
                {
                    this.MUXSettingsRowChanging(this, new MUXSettingsRowChangeEvent(((MUXSettingsRow)(e.Row)), e.Action));
                }
            }

            [DebuggerNonUserCode()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if ((this.MUXSettingsRowDeleted != null))
                {
                    this.MUXSettingsRowDeleted(this, new MUXSettingsRowChangeEvent(((MUXSettingsRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if ((this.MUXSettingsRowDeleting != null))
                {
                    this.MUXSettingsRowDeleting(this, new MUXSettingsRowChangeEvent(((MUXSettingsRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            public void RemoveMUXSettingsRow(MUXSettingsRow row)
            {
                this.Rows.Remove(row);
            }

            [DebuggerNonUserCode()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
            {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                MUXSettings ds = new MUXSettings();
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = ((decimal)(0));
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = ((decimal)(1));
                any2.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "MUXSettingsDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace))
                {
                    MemoryStream s1 = new MemoryStream();
                    MemoryStream s2 = new MemoryStream();
                    try
                    {
                        XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); )
                        {
                            schema = ((XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length))
                            {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); )
                                {
                                    ;
                                }
                                if ((s1.Position == s1.Length))
                                {
                                    return type;
                                }
                            }
                        }
                    }
                    finally
                    {
                        if ((s1 != null))
                        {
                            s1.Close();
                        }
                        if ((s2 != null))
                        {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MUXSettingsRow : DataRow
        {
            private MUXSettingsDataTable tableMUXSettings;

            [DebuggerNonUserCode()]
            internal MUXSettingsRow(DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableMUXSettings = ((MUXSettingsDataTable)(this.Table));
            }
            
            [DebuggerNonUserCode()]
            public string ConnectionString
            {
                get
                {
                    if (this.IsConnectionStringNull())
                    {
                        return "(Empty)";
                    }
                    else
                    {
                        return ((string)(this[this.tableMUXSettings.ConnectionStringColumn]));
                    }
                }
                set
                {
                    this[this.tableMUXSettings.ConnectionStringColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public bool LogTransport
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableMUXSettings.LogTransportColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LogTransport' in table 'MUXSettings' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableMUXSettings.LogTransportColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public bool LogProcessing
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableMUXSettings.LogProcessingColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LogProcessing' in table 'MUXSettings' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableMUXSettings.LogProcessingColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int ListenPort
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableMUXSettings.ListenPortColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ListenPort' in table 'MUXSettings' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableMUXSettings.ListenPortColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public bool LogSocket
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableMUXSettings.LogSocketColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LogSocket' in table 'MUXSettings' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableMUXSettings.LogSocketColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public bool LogError
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableMUXSettings.LogErrorColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LogError' in table 'MUXSettings' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableMUXSettings.LogErrorColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ConnectionString2
            {
                get
                {
                    if (this.IsConnectionString2Null())
                    {
                        return "(Empty)";
                    }
                    else
                    {
                        return ((string)(this[this.tableMUXSettings.ConnectionString2Column]));
                    }
                }
                set
                {
                    this[this.tableMUXSettings.ConnectionString2Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string EmailServerAddress
            {
                get
                {
                    if (this.IsEmailServerAddressNull())
                    {
                        return "(Empty)";
                    }
                    else
                    {
                        return ((string)(this[this.tableMUXSettings.EmailServerAddressColumn]));
                    }
                }
                set
                {
                    this[this.tableMUXSettings.EmailServerAddressColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int EmailServerPort
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableMUXSettings.EmailServerPortColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EmailServerPort' in table 'MUXSettings' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableMUXSettings.EmailServerPortColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string EmailUsername
            {
                get
                {
                    if (this.IsEmailUsernameNull())
                    {
                        return "(Empty)";
                    }
                    else
                    {
                        return ((string)(this[this.tableMUXSettings.EmailUsernameColumn]));
                    }
                }
                set
                {
                    this[this.tableMUXSettings.EmailUsernameColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string EmailPassword
            {
                get
                {
                    if (this.IsEmailPasswordNull())
                    {
                        return "(Empty)";
                    }
                    else
                    {
                        return ((string)(this[this.tableMUXSettings.EmailPasswordColumn]));
                    }
                }
                set
                {
                    this[this.tableMUXSettings.EmailPasswordColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string EmailSrcAddress
            {
                get
                {
                    if (this.IsEmailSrcAddressNull())
                    {
                        return "(Empty)";
                    }
                    else
                    {
                        return ((string)(this[this.tableMUXSettings.EmailSrcAddressColumn]));
                    }
                }
                set
                {
                    this[this.tableMUXSettings.EmailSrcAddressColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string EmailDstAddress
            {
                get
                {
                    if (this.IsEmailDstAddressNull())
                    {
                        return "(Empty)";
                    }
                    else
                    {
                        return ((string)(this[this.tableMUXSettings.EmailDstAddressColumn]));
                    }
                }
                set
                {
                    this[this.tableMUXSettings.EmailDstAddressColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public bool EmailUseSSL
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableMUXSettings.EmailUseSSLColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EmailUseSSL' in table 'MUXSettings' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableMUXSettings.EmailUseSSLColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public bool EmailUseAuth
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableMUXSettings.EmailUseAuthColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EmailUseAuth' in table 'MUXSettings' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableMUXSettings.EmailUseAuthColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int FailoverTimeout
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableMUXSettings.FailoverTimeoutColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FailoverTimeout' in table 'MUXSettings' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableMUXSettings.FailoverTimeoutColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int CTILinkPort
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableMUXSettings.CTILinkPortColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CTILinkPort' in table 'MUXSettings' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableMUXSettings.CTILinkPortColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int CTILinkPort2
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableMUXSettings.CTILinkPort2Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CTILinkPort2' in table 'MUXSettings' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableMUXSettings.CTILinkPort2Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string CTILinkPassword
            {
                get
                {
                    if (this.IsCTILinkPasswordNull())
                    {
                        return "(Empty)";
                    }
                    else
                    {
                        return ((string)(this[this.tableMUXSettings.CTILinkPasswordColumn]));
                    }
                }
                set
                {
                    this[this.tableMUXSettings.CTILinkPasswordColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string CTILinkPassword2
            {
                get
                {
                    if (this.IsCTILinkPassword2Null())
                    {
                        return "";
                    }
                    else
                    {
                        return ((string)(this[this.tableMUXSettings.CTILinkPassword2Column]));
                    }
                }
                set
                {
                    this[this.tableMUXSettings.CTILinkPassword2Column] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public bool IsConnectionStringNull()
            {
                return this.IsNull(this.tableMUXSettings.ConnectionStringColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetConnectionStringNull()
            {
                this[this.tableMUXSettings.ConnectionStringColumn] = Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsLogTransportNull()
            {
                return this.IsNull(this.tableMUXSettings.LogTransportColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetLogTransportNull()
            {
                this[this.tableMUXSettings.LogTransportColumn] = Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsLogProcessingNull()
            {
                return this.IsNull(this.tableMUXSettings.LogProcessingColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetLogProcessingNull()
            {
                this[this.tableMUXSettings.LogProcessingColumn] = Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsListenPortNull()
            {
                return this.IsNull(this.tableMUXSettings.ListenPortColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetListenPortNull()
            {
                this[this.tableMUXSettings.ListenPortColumn] = Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsLogSocketNull()
            {
                return this.IsNull(this.tableMUXSettings.LogSocketColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetLogSocketNull()
            {
                this[this.tableMUXSettings.LogSocketColumn] = Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsLogErrorNull()
            {
                return this.IsNull(this.tableMUXSettings.LogErrorColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetLogErrorNull()
            {
                this[this.tableMUXSettings.LogErrorColumn] = Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsConnectionString2Null()
            {
                return this.IsNull(this.tableMUXSettings.ConnectionString2Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetConnectionString2Null()
            {
                this[this.tableMUXSettings.ConnectionString2Column] = Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsEmailServerAddressNull()
            {
                return this.IsNull(this.tableMUXSettings.EmailServerAddressColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetEmailServerAddressNull()
            {
                this[this.tableMUXSettings.EmailServerAddressColumn] = Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsEmailServerPortNull()
            {
                return this.IsNull(this.tableMUXSettings.EmailServerPortColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetEmailServerPortNull()
            {
                this[this.tableMUXSettings.EmailServerPortColumn] = Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsEmailUsernameNull()
            {
                return this.IsNull(this.tableMUXSettings.EmailUsernameColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetEmailUsernameNull()
            {
                this[this.tableMUXSettings.EmailUsernameColumn] = Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsEmailPasswordNull()
            {
                return this.IsNull(this.tableMUXSettings.EmailPasswordColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetEmailPasswordNull()
            {
                this[this.tableMUXSettings.EmailPasswordColumn] = Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsEmailSrcAddressNull()
            {
                return this.IsNull(this.tableMUXSettings.EmailSrcAddressColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetEmailSrcAddressNull()
            {
                this[this.tableMUXSettings.EmailSrcAddressColumn] = Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsEmailDstAddressNull()
            {
                return this.IsNull(this.tableMUXSettings.EmailDstAddressColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetEmailDstAddressNull()
            {
                this[this.tableMUXSettings.EmailDstAddressColumn] = Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsEmailUseSSLNull()
            {
                return this.IsNull(this.tableMUXSettings.EmailUseSSLColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetEmailUseSSLNull()
            {
                this[this.tableMUXSettings.EmailUseSSLColumn] = Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsEmailUseAuthNull()
            {
                return this.IsNull(this.tableMUXSettings.EmailUseAuthColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetEmailUseAuthNull()
            {
                this[this.tableMUXSettings.EmailUseAuthColumn] = Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsFailoverTimeoutNull()
            {
                return this.IsNull(this.tableMUXSettings.FailoverTimeoutColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetFailoverTimeoutNull()
            {
                this[this.tableMUXSettings.FailoverTimeoutColumn] = Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsCTILinkPortNull()
            {
                return this.IsNull(this.tableMUXSettings.CTILinkPortColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetCTILinkPortNull()
            {
                this[this.tableMUXSettings.CTILinkPortColumn] = Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsCTILinkPort2Null()
            {
                return this.IsNull(this.tableMUXSettings.CTILinkPort2Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetCTILinkPort2Null()
            {
                this[this.tableMUXSettings.CTILinkPort2Column] = Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsCTILinkPasswordNull()
            {
                return this.IsNull(this.tableMUXSettings.CTILinkPasswordColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetCTILinkPasswordNull()
            {
                this[this.tableMUXSettings.CTILinkPasswordColumn] = Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsCTILinkPassword2Null()
            {
                return this.IsNull(this.tableMUXSettings.CTILinkPassword2Column);
            }
            
            [DebuggerNonUserCode()]
            public void SetCTILinkPassword2Null()
            {
                this[this.tableMUXSettings.CTILinkPassword2Column] = Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MUXSettingsRowChangeEvent : EventArgs
        {
            private MUXSettingsRow eventRow;
            private DataRowAction eventAction;
            
            [DebuggerNonUserCode()]
            public MUXSettingsRowChangeEvent(MUXSettingsRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [DebuggerNonUserCode()]
            public MUXSettingsRow Row
            {
                get
                {
                    return this.eventRow;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }
        }
        #endregion
        public delegate void MUXSettingsRowChangeEventHandler(object sender, MUXSettingsRowChangeEvent e);
    }
}
