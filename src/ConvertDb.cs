/*
 * Copies one SQL Server table, structure and rows, into Oracle. ConvertTable checks whether the
 * Oracle table exists and applies the Config.ExistsType policy. It then runs CreateTable,
 * ConvertDataToTarget and, when the source has an identity column, CreateTriggerAndSequeue, in
 * that order. CreateTable fills the parallel _AllFields and _AllFieldTypes lists, and
 * ConvertDataToTarget needs them to build one INSERT per source row. Outcomes come back through
 * the public _Message, _ImportMessage and record counters rather than the return value, and
 * per-row progress goes out through setPartValue. Each helper closes the connections it used, so
 * the next step reopens what it needs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

using System.Xml;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;

using System.Management;

using System.Windows.Forms;
using MiriNix.Properties;


namespace MiriNix
{
    public class ConvertDb
    {
        /// <summary>
        /// Progress callback signature: value is the 1-based number of the row just read, max is
        /// the expected total after the row caps in ConvertDataToTarget.
        /// </summary>
        public delegate void SetPartHandler(int value,int max);
        /// <summary>
        /// Raised once per source row from ConvertDataToTarget; it is invoked without a null check,
        /// so a handler must be attached before ConvertTable runs.
        /// </summary>
        public event SetPartHandler setPartValue;

        //字段
        private string _IdentityField;
        /// <summary>
        /// Identity step read from IDENT_INCR on the source table. It is only overwritten when the
        /// table has an identity column, so otherwise it keeps the constructor's 1 or the value
        /// from an earlier table.
        /// </summary>
        private int _IDENT_INCR;
        /// <summary>
        /// Set in ConvertField to the mapped Oracle type of the identity column.
        /// </summary>
        private string _IdentityAfterField;
        /// <summary>
        /// Upper-cased column names in source column order, rebuilt by every CreateTable call.
        /// Index i here matches index i in _AllFieldTypes.
        /// </summary>
        private List<string> _AllFields;
        /// <summary>
        /// Source type names exactly as the column query returns them. The query has already folded
        /// nchar, nvarchar and ntext into char, varchar and text.
        /// </summary>
        private List<string> _AllFieldTypes;

        /// <summary>
        /// Running log for the table. Helpers append to it or overwrite it, and ConvertTable
        /// replaces it at the end with the full step log.
        /// </summary>
        public string _Message;

        /// <summary>
        /// Full source row count from COUNT(*), taken before any row limit is applied.
        /// </summary>
        public int _ReocordCount;
        /// <summary>
        /// Rows whose INSERT ran without throwing.
        /// </summary>
        public int _SucessReocordCount;
        /// <summary>
        /// Holds the last insert or trigger error only, not an accumulated list.
        /// </summary>
        public string _ImportMessage;

        /// <summary>
        /// key.IsReg2() gates the 200-row and 10-column limits below.
        /// </summary>
        private GetKey key;

        /// <summary>
        /// Parsed dtype.xml that getTargetField searches. It keeps the last successfully loaded
        /// document if the file later disappears.
        /// </summary>
        private XmlDocument _xml;

        public ConvertDb()
        {
            _IdentityField = string.Empty;
            _IDENT_INCR = 1;
            _IdentityAfterField = string.Empty;
            _AllFields = new List<string>();
            _AllFieldTypes = new List<string>();
            _Message = string.Empty;
            _ImportMessage = string.Empty;
            key = new GetKey();
        }

        /// <summary>
        /// 将SqlServer数据库中的表结构和数据迁移到Oracle数据库中
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <returns>是否转换成功</returns>
        public bool ConvertTable(string TableName)
        {
            // Counters and messages are reset per table, so one instance can convert several
            // tables in turn.
            _ReocordCount = 0;
            _SucessReocordCount = 0;

            _Message = string.Empty;
            _ImportMessage = string.Empty;

            string strMessage = string.Empty;

            System.Text.StringBuilder sb = new StringBuilder();

            // Oracle stores unquoted names in upper case, so the name is upper-cased to match
            // User_Tables. The match is also limited to the tablespace named by
            // Config.OralceDbName.
            string strSql = "select count(*) from User_Tables where Table_Name='"+ TableName.ToUpper() + "' and tablespace_name='"+Config.OralceDbName+"'";
            try
            {
                bool HaveTable = false;
                Db.dataSourceOracle.Open();
                object getValue = Db.dataSourceOracle.ExecuteScalar(strSql);
                if (getValue != null)
                {
                    // COUNT(*) comes back as a number object. Any value above zero means the table
                    // already exists.
                    if (Convert.ToInt16(getValue) > 0) HaveTable = true;
                }
                
                if (HaveTable)
                {
                    // ExistsType 1 stops here and returns true without touching the table. The
                    // other values clear or drop the table and carry on.
                    if (Config.ExistsType == 1)
                    {
                        _Message = "请检查该表名是否存在！";
                        return true;
                    }
                    else if (Config.ExistsType == 2)
                    {
                        // Truncate keeps the table structure, so the else branch below only
                        // reloads the field lists and no new table is created.
                        strSql = "Truncate table " + TableName;
                        Db.dataSourceOracle.ExecuteNonQuery(strSql);

                        sb.AppendLine("已清空Oracle数据库中表数据！");
                    }
                    else if (Config.ExistsType == 3)
                    {
                        // After the drop, ExistsType 3 falls into the create branch below, like a
                        // missing table does.
                        strSql = "Drop Table " + TableName;
                        Db.dataSourceOracle.ExecuteNonQuery(strSql);

                        sb.AppendLine("已删除Oracle已存在的表中！");
                    }
                    else if (Config.ExistsType == 4) //如果存在表则追加数据
                    {
                        // Delete removes every row, not only matching ones, so the append mode
                        // reloads the whole source into an empty table.
                        strSql = "Delete From " + TableName;
                        Db.dataSourceOracle.ExecuteNonQuery(strSql);
                        sb.AppendLine("已删除Oracle已存在的表中的相同记录！");
                    }
                }

                // CreateTable runs even when the table is kept, because its false mode still
                // rebuilds _AllFields and _AllFieldTypes, which ConvertDataToTarget depends on.
                if (Config.ExistsType == 3 || (!HaveTable))
                {
                    CreateTable(TableName, true);

                    sb.AppendLine("Oracle数据库表创建成功！");
                }
                else
                {
                    CreateTable(TableName, false);
                }

                bool IsSuccessConvert = false;

                // The rows are copied for every ExistsType that gets here, 4 included, so the
                // table that ExistsType 4 emptied is filled again.
                // An empty field list means the column query returned nothing for this table
                // name, so no INSERTs could be built.
                if (this._AllFields.Count == 0)
                {
                    sb.AppendLine("Oracle数据库表创建失败！");
                }
                else
                {
                    IsSuccessConvert = ConvertDataToTarget(TableName);
                    if (IsSuccessConvert)
                    {
                        sb.AppendLine("数据成功转换到Oracle数据库中！");
                    }
                }

                sb.AppendLine(_Message);

                if (IsSuccessConvert)
                {
                    // The sequence and trigger are made only when the table was created or emptied
                    // here (ExistsType 3, 4 or a new table), not for ExistsType 2.
                    if (Config.ExistsType == 3 || Config.ExistsType == 4 || !HaveTable)
                    {
                        // _IdentityField is non-empty only if CreateTable found an identity column
                        // on the source table.
                        if (this._IdentityField.Length > 0 && _IDENT_INCR > 0)
                        {
                            IsSuccessConvert = CreateTriggerAndSequeue(TableName, _IdentityField, _IDENT_INCR);
                            if (IsSuccessConvert)
                            {
                                sb.AppendLine("主键字段创建成功！");
                            }
                            else
                            {
                                sb.AppendLine(_Message);

                                _ImportMessage = _Message;
                            }
                        }
                    }
                    sb.AppendLine("--------------------------------------------------");
                }

                // A CreateTable exception skips this line and lands in the catch, which is the
                // only path that returns false. A failed row copy still returns true, with the
                // reason kept in _Message.
                strMessage = sb.ToString();
            }
            catch (Exception ex)
            {
                _Message = "插入到Oracle中表(" + TableName + ")时错误:" + ex.Message;
                return false;
            } 
            finally
            {
                Db.dataSourceOracle.Close();
            }

            this._Message = strMessage;

            return true;
        }

        /// <summary>
        /// 创建表的主键触发器(自增项) 和序列
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="IdentityField"></param>
        /// <param name="IDENT_INCR"></param>
        /// <returns></returns>
        private bool CreateTriggerAndSequeue(string TableName, string IdentityField, int IDENT_INCR)
        {
            bool ret = false;

            try
            {
                Db.dataSourceOracle.Open();

                // The sequence must continue after the copied keys. For example, a max identity of
                // 41 gives a seed of 42, while an empty table yields DBNull and the seed stays 1.
                string strSql = "Select max(" + IdentityField + ")+1 from " + TableName;

                int Seed = 1;
                object getValue = Db.dataSourceOracle.ExecuteScalar(strSql);
                if (getValue != null && (getValue!=DBNull.Value))
                {
                    Seed = Convert.ToInt32(getValue);
                }

                // For example, table Orders gives SEQ_ORDERS. The upper case matches how Oracle
                // stores the name in User_Sequences.
                string SquenceName = ("seq_" + TableName).ToUpper();

                System.Text.StringBuilder sbSql = new StringBuilder();

                strSql = "select count(*) from User_Sequences where SEQUENCE_NAME='" + SquenceName + "'";
                getValue = Db.dataSourceOracle.ExecuteScalar(strSql);
                // An existing sequence is dropped first because Create sequence fails when the
                // name is taken. This resets numbering to the new seed.
                if (getValue != null && getValue != DBNull.Value && Convert.ToInt32(getValue) > 0)
                {
                    strSql = "Drop Sequence " + SquenceName;
                    Db.dataSourceOracle.ExecuteNonQuery(strSql);

                }

                // Built as one multi-line statement: the step equals the SQL Server identity
                // increment, and numbering starts at the computed seed.
                sbSql.AppendLine("Create sequence " + SquenceName);
                sbSql.AppendLine("increment by " + IDENT_INCR);
                sbSql.AppendLine("start with " + Seed);
                sbSql.AppendLine("minvalue 1");
                sbSql.AppendLine("maxvalue 9999999999999999999999999999");
                sbSql.AppendLine("cache 20");

                Db.dataSourceOracle.ExecuteNonQuery(sbSql.ToString());

                sbSql = new StringBuilder();

                string TriggerName = ("trg_" + TableName).ToUpper();

                // Create or replace lets a rerun overwrite the trigger of the same name without a
                // separate drop.
                sbSql.Append("Create or replace trigger "+ TriggerName);
                sbSql.Append(" before insert on " + TableName + " for each row");
                sbSql.Append(" declare");
                sbSql.Append(" seqkey number;");
                sbSql.Append(" begin");
                // nextval is fetched for every inserted row, so the sequence advances even when
                // the row keeps its own key value.
                sbSql.Append(" select " + SquenceName + ".nextval into seqkey from dual;");
                sbSql.Append(" if INSERTING then");
                // Copied rows already carry their identity values and keep them. Only a NULL or a
                // value below 1 is replaced with the sequence value.
                sbSql.Append(" if :NEW." + IdentityField + " is NULL Or :NEW." + IdentityField + "<1 then");
                sbSql.Append(" :NEW." + IdentityField + ":=seqkey;");
                sbSql.Append(" end if;");
                sbSql.Append(" end if;");
                sbSql.Append(" end;");

                Db.dataSourceOracle.ExecuteNonQuery(sbSql.ToString().Trim());


                ret = true;
            }
            catch (Exception ex)
            {
                _Message = "在Oracle中执行主键自增数序时错误:" + ex.Message;
            }
            finally
            {
                Db.dataSourceOracle.Close();
            }

            return ret;
        }

        /// <summary>
        /// 转换数据库中数据
        /// </summary>
        /// <param name="TableName"></param>
        /// <returns></returns>
        private bool ConvertDataToTarget(string TableName)
        {
            bool ret = false;

            IDataReader dataReader = null;
            try
            {
                // CreateTable closed both connections in its finally, so they are reopened here.
                if (Db.dataSourceSql.State!=System.Data.ConnectionState.Open) Db.dataSourceSql.Open();
                if (Db.dataSourceOracle.State != System.Data.ConnectionState.Open) Db.dataSourceOracle.Open();

                string strTopSelect = string.Empty;

                // Worked cases: nDataNumber 50 gives "top 50 ". nDataNumber 500 gives "top 500 "
                // when key.IsReg2() is true, otherwise "top 200 ". nDataNumber 0 gives no TOP when
                // key.IsReg2() is true, otherwise "top 200 ".
                if (Settings.Default.nDataNumber > 0)
                {
                    strTopSelect = "top " + Settings.Default.nDataNumber + " ";
                    if (!key.IsReg2())
                    {
                        if (Settings.Default.nDataNumber > 200)
                        {
                            //未注册版本只能转换200条数据
                            strTopSelect = "top 200 ";
                        }
                    }
                }
                else if (!key.IsReg2())
                {
                    //未注册版本只能转换200条数据
                    strTopSelect = "top 200 ";
                }

                string strSql = "select Count(*) from " + TableName;
                string strSqlSelect = "Select " + strTopSelect + "* From " + TableName;

                int nRecordNumber = 0;
                int nRecorrdCount = 0;
                // The count is only used for _ReocordCount and as the progress maximum; the reader
                // below decides how many rows are actually copied.
                Object tmpValue = Db.dataSourceSql.ExecuteScalar(strSql);
                if (tmpValue != null)
                {
                    nRecorrdCount = Convert.ToInt32(tmpValue);

                    this._ReocordCount = nRecorrdCount;

                    if (strTopSelect.Length > 0)
                    {
                        // For example, 500 source rows with nDataNumber 100 give a progress max of
                        // 100, while _ReocordCount stays 500.
                        if (nRecorrdCount > Settings.Default.nDataNumber && Settings.Default.nDataNumber > 0) nRecorrdCount = Settings.Default.nDataNumber;
                    }

                    //未注册版本只能转换200条数据
                    if (!Config.IsReg && nRecorrdCount > 200) nRecorrdCount = 200;
                }

                //逐行将数据转换到TargetFile
                dataReader = Db.dataSourceSql.ExecuteReader(strSqlSelect);

                StringBuilder sbInsertSql = new StringBuilder();
                string strTargetSql = string.Empty;
                string strParamString = string.Empty;

                // Builds the shared column list once. For example, fields ID and NAME give
                // "ID,NAME", and every row's VALUES list must follow the same order.
                for (int i = 0; i < this._AllFields.Count; i++)
                {
                    strParamString += this._AllFields[i];
                    if (i < this._AllFields.Count - 1) strParamString += ",";
                }

                while (dataReader.Read())
                {
                    nRecordNumber++;

                    setPartValue(nRecordNumber, nRecorrdCount);

                    sbInsertSql = new StringBuilder();

                    List<string> ColumnList = new List<string>();
                    List<string> DataList = new List<string>();
                    List<string> FieldDataTypeList = new List<string>();

                    // The template is reset each row because string.Format below replaces
                    // strTargetSql with the finished statement.
                    strTargetSql = "INSERT INTO " + TableName + "({0}) VALUES({1})";

                    //利用循环逐行取字段值
                    for (int j = 0; j < this._AllFields.Count; j++)
                    {
                        // Columns are looked up by name, so the upper-cased names in _AllFields
                        // must resolve against the reader's columns.
                        bool IsNotDBNull = !dataReader.IsDBNull(dataReader.GetOrdinal(this._AllFields[j]));

                        switch (_AllFieldTypes[j])
                        {
                            // Strings are normally inlined as quoted literals. A value containing
                            // "&#" is instead sent as a ?NAME placeholder with the raw text added
                            // to the parameter lists.
                            case "varchar"://这里返回的类型都是小写的
                            case "char":
                            case "nchar":
                            case "nvarchar":
                                if (IsNotDBNull)
                                {
                                    string tempDataString = dataReader.GetString(dataReader.GetOrdinal(this._AllFields[j]));
                                    if (tempDataString.IndexOf("&#") != -1)
                                    {
                                        // This break leaves the switch, so the column comma at the
                                        // end of the loop body is still appended.
                                        sbInsertSql.Append("?" + this._AllFields[j]);
                                        ColumnList.Add(this._AllFields[j]);
                                        DataList.Add(tempDataString);
                                        FieldDataTypeList.Add(this._AllFieldTypes[j]);
                                        break;
                                    }
                                    else
                                    {
                                        // Single quotes are doubled so the literal stays closed.
                                        // For example, O'Brien is written as 'O''Brien'.
                                        sbInsertSql.Append("'" + dataReader.GetString(dataReader.GetOrdinal(this._AllFields[j])).Replace("'", "''") + "'");
                                    }

                                }
                                else
                                {
                                    // A NULL string becomes the empty literal '', which Oracle
                                    // itself stores as NULL.
                                    sbInsertSql.Append("''");
                                }
                                break;
                            // Long text always goes through a placeholder rather than a literal,
                            // with NULL passed as an empty string.
                            case "text":
                            case "ntext":
                                string tempDataString2 = string.Empty;
                                if (IsNotDBNull)
                                {
                                    tempDataString2 = dataReader.GetString(dataReader.GetOrdinal(this._AllFields[j]));

                                }
                                // ColumnList, DataList and FieldDataTypeList grow together, one
                                // entry per placeholder, and are handed to CreateParameterS as
                                // parallel arrays in placeholder order.
                                sbInsertSql.Append("?" + this._AllFields[j]);
                                ColumnList.Add(this._AllFields[j]);
                                DataList.Add(tempDataString2);
                                FieldDataTypeList.Add(this._AllFieldTypes[j]);
                                break;
                            // Bit values are passed as "0" or "1" text through a placeholder, or
                            // as an empty string when NULL.
                            case "bit":
                                sbInsertSql.Append("?" + this._AllFields[j]);
                                ColumnList.Add(this._AllFields[j]);
                                if (IsNotDBNull)
                                {
                                    int b = Convert.ToInt32(dataReader[this._AllFields[j]]);
                                    DataList.Add(b.ToString());
                                }
                                else
                                {
                                    DataList.Add("");
                                }
                                FieldDataTypeList.Add(this._AllFieldTypes[j]);
                                break;
                            // Binary data is Base64-encoded into the text parameter list. NULL is
                            // passed as an empty string.
                            case "image":
                                sbInsertSql.Append("?" + this._AllFields[j]);
                                ColumnList.Add(this._AllFields[j]);
                                if (IsNotDBNull)
                                {
                                    byte[] ary = (byte[])dataReader[this._AllFields[j]];
                                    DataList.Add(Convert.ToBase64String(ary));
                                }
                                else
                                {
                                    DataList.Add("");
                                }
                                FieldDataTypeList.Add(this._AllFieldTypes[j]);
                                break;
                            // Numeric types are appended unquoted, and NULL is written as the NULL
                            // keyword.
                            case "smallint":
                            case "tinyint":
                            case "int":
                                if (IsNotDBNull)
                                {
                                    sbInsertSql.Append(Convert.ToInt32(dataReader[this._AllFields[j]]));
                                }
                                else
                                {
                                    sbInsertSql.Append("NULL");
                                }
                                break;
                            case "float":
                                if (IsNotDBNull)
                                {
                                    sbInsertSql.Append(dataReader.GetDouble(dataReader.GetOrdinal(this._AllFields[j])));
                                }
                                else
                                {
                                    sbInsertSql.Append("NULL");
                                }
                                break;
                            case "decimal":
                            case "numeric":
                                if (IsNotDBNull)
                                {
                                    sbInsertSql.Append(dataReader.GetDecimal(dataReader.GetOrdinal(this._AllFields[j])));
                                }
                                else
                                {
                                    sbInsertSql.Append("NULL");
                                }
                                break;
                            case "date":
                            case "datetime":
                                if (IsNotDBNull)
                                {
                                    // Dates are written as whatever SQL expression
                                    // getDateSqlFormat returns for the value.
                                    sbInsertSql.Append( Db.dataSourceOracle.getDateSqlFormat(dataReader.GetDateTime(dataReader.GetOrdinal(this._AllFields[j]))));
                                }
                                else
                                {
                                    sbInsertSql.Append("NULL");
                                }
                                break;
                            case "smallinttyle":
                                if (IsNotDBNull)
                                {
                                    sbInsertSql.Append(Convert.ToInt16(dataReader[this._AllFields[j]]));
                                }
                                else
                                {
                                    sbInsertSql.Append("NULL");
                                }
                                break;
                            // Any other type is written as its ToString text in quotes with quotes
                            // doubled, and NULL becomes ''.
                            default:
                                if (IsNotDBNull)
                                {
                                    sbInsertSql.Append("'" + dataReader[this._AllFields[j]].ToString().Replace("'", "''") + "'");
                                }
                                else
                                {
                                    sbInsertSql.Append("''");
                                }

                                break;
                        }
                        
                        if (j < this._AllFields.Count - 1) sbInsertSql.Append(",");
                    }

                    // For example, this gives "INSERT INTO T(ID,NAME) VALUES(5,'Ann')" with no
                    // placeholders, so the parameter arrays are then empty.
                    strTargetSql = string.Format(strTargetSql, strParamString, sbInsertSql.ToString());

                    string[] ColumnNames = ColumnList.ToArray();
                    string[] Datas = DataList.ToArray();
                    string[] FieldDataTypes = FieldDataTypeList.ToArray();

                    try
                    {
                        // Each row is sent on its own. A failure is logged and the loop moves on
                        // to the next row instead of stopping the table.
                        Db.dataSourceOracle.ExecuteNonQuery(strTargetSql,
                            Db.dataSourceOracle.CreateParameterS(Datas, ColumnNames, FieldDataTypes));
                        this._SucessReocordCount++;
                    }
                    catch (Exception ex)
                    {
                        // Errors pile up in _Message per failing row, while _ImportMessage is
                        // overwritten each time.
                        this._Message += TableName + "记录插入错误：" + ex.Message;

                        _ImportMessage = "记录插入错误:" + ex.Message;
                    }
                }

                // The count follows any per-row error text added to _Message inside the loop.
                // _ImportMessage keeps the last insert error.
                this._Message += TableName + "数据转换共:" + nRecordNumber + "条";

                // ret is true once the loop completes, even if every single INSERT failed;
                // _SucessReocordCount tells how many worked.
                ret = true;
            }
            catch (Exception ex)
            {
                ret = false;
                _Message += TableName + "转换错误:" + ex.Message;
            }
            finally
            {
                // The reader is closed before its connection, and both connections are closed
                // whatever happened, for the next step to reopen.
                if (dataReader != null)
                    dataReader.Close();
                Db.dataSourceSql.Close();
                Db.dataSourceOracle.Close();
            }
            
            return ret;
        }
        
        /// <summary>
        /// 创建或更新表及数据
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="IsCreateTable">是否创建表</param>
        /// <returns></returns>
        private bool CreateTable(string TableName,bool IsCreateTable)
        {

            // Lists the source columns in column order. For nchar and nvarchar, syscolumns stores
            // the length in bytes, so it is halved: nvarchar(50) stores 100 and yields 50, and
            // nvarchar(max) stores -1 and yields 0 by integer division. The subquery takes the
            // highest object id with this name.
            string strSql = "SELECT c.name as FieldName,"
                                +"(CASE"
                                +" WHEN t.name = N'nchar' THEN 'char'"
                                +" WHEN t.name = N'nvarchar' THEN 'varchar'"
                                +" WHEN t.name = N'ntext' THEN 'text'"
                                +" ELSE t.name"
                                +" END) as FieldType,"
                                +"(CASE"
                                +" WHEN t.name IN (N'nchar', N'nvarchar') THEN c.length / 2"
                                +" ELSE c.length"
                                +" END) AS Length,isnull(m.text,n'') as FieldDefault"
                                +",case when exists(SELECT 1 FROM sysobjects where xtype='PK' and name in ( SELECT name FROM sysindexes WHERE indid in( SELECT indid FROM sysindexkeys WHERE id = c.id AND colid=c.colid ))) then 1 else 0 end as IsKey "
                                +",case when COLUMNPROPERTY(c.id,c.name,'IsIdentity')=1 then '' else '' end as identityCol "
                                + ",c.ColStat as ColStat "
                                + "FROM syscolumns c "
                                +"left join systypes t on c.xtype=t.xtype "
                                +"left join syscomments m on c.cdefault=m.id "
                                +"where c.id= (select max(id) from dbo.sysobjects where name='"+TableName+"') order by c.colid";

            #region 加载XML
            // dtype.xml is read from the program folder on every call, before getTargetField needs
            // it in ConvertField.
            string str_xmlpath = System.Windows.Forms.Application.StartupPath + "\\dtype.xml";//取得程序运行的绝对路径
            XmlDocument xdc = new XmlDocument();
            if (System.IO.File.Exists(str_xmlpath))
            {
                xdc.Load(str_xmlpath);
                _xml = xdc;
            }
            #endregion

            StringBuilder sb = new StringBuilder();

            try
            {
                if (Db.dataSourceSql.State!=System.Data.ConnectionState.Open) Db.dataSourceSql.Open();
                if (Db.dataSourceOracle.State != System.Data.ConnectionState.Open) Db.dataSourceOracle.Open();

                DataSet objSet = new DataSet();
                // Tables[0] holds the result of the single column query above.
                Db.dataSourceSql.FillDataset(strSql, objSet);
                DataTable objTable = objSet.Tables[0];



                //按我们的思路，在MS-SQL中，自增长的字段一定是主键，并且只存在一个。
                string PKName = string.Empty;
                //获取主键字段
                strSql = "SELECT c.name FROM sysindexes i inner join sysindexkeys k on i.id=k.id and i.indid=k.indid "
                + "inner join syscolumns c on k.id=c.id and k.colid=c.colid "
                + "inner join sysobjects o on o.name=i.name and o.xtype='PK' where i.id=OBJECT_ID('" + TableName + "')";
                // ExecuteScalar returns only the first row's first column, so for a composite key
                // PKName holds just one of its columns.
                object oValue = Db.dataSourceSql.ExecuteScalar(strSql);
                if (oValue != null)
                {
                    PKName = oValue.ToString();
                }

                //获取自增项
                strSql = "SELECT name FROM syscolumns WHERE id=OBJECT_ID('" + TableName + "') AND COLUMNPROPERTY(OBJECT_ID('" + TableName + "'),name,'IsIdentity')=1";
                // A SQL Server table has at most one identity column, so one scalar is enough
                // here.
                oValue = Db.dataSourceSql.ExecuteScalar(strSql);

                this._IdentityField = string.Empty;
                if (oValue != null)
                {
                    this._IdentityField = oValue.ToString();

                    strSql = "SELECT IDENT_INCR('" + TableName + "')";//自增step
                    oValue = Db.dataSourceSql.ExecuteScalar(strSql);
                    if (oValue != null)
                    {
                        // IDENT_INCR is the identity step. For example, a table numbered 10, 20,
                        // 30 gives 10, which becomes the Oracle sequence's increment.
                        this._IDENT_INCR = Convert.ToInt16(oValue);
                    }
                }

                Dictionary<string, string> Dic_OpenIndex = new Dictionary<string, string>();
                // The dictionary is local and newly created, so the Clear has no entries to
                // remove.
                Dic_OpenIndex.Clear();
                
                this._AllFields.Clear();
                this._AllFieldTypes.Clear();

                sb.AppendLine("CREATE TABLE " + TableName + "(");

                int nFieldNumber = objTable.Rows.Count;

                // Unless key.IsReg2() is true, only the first 10 columns are created and copied;
                // _AllFields ends up with those 10 as well.
                if ((!key.IsReg2()) && (nFieldNumber > 10)) nFieldNumber = 10;//未注册版本只能转换10个字段

                for (int i = 0; i < nFieldNumber; i++)
                {
                    // Names are upper-cased here and in ConvertField, so the INSERT column list
                    // matches the unquoted Oracle column names.
                    this._AllFields.Add(objTable.Rows[i]["FieldName"].ToString().ToUpper());
                    this._AllFieldTypes.Add(objTable.Rows[i]["FieldType"].ToString());

                    // ConvertField throws on an unmapped type, which aborts the whole table
                    // through the catch below.
                    sb.AppendLine(ConvertField(objTable.Rows[i],PKName));

                    // The comma goes between column definitions only. With 3 fields, commas follow
                    // the first and second.
                    if (i < nFieldNumber - 1) sb.Append(",");

                    #region 处理索引
                    if (objTable.Rows[i]["IsKey"].ToString().Length > 0)
                    {
                        Dic_OpenIndex.Add(objTable.Rows[i]["FieldName"].ToString(), objTable.Rows[i]["IsKey"].ToString());
                    }
                    #endregion
                }

                sb.AppendLine(")");

                // In the false mode the built DDL is discarded. The call still ran only to reload
                // the field lists and identity data.
                if (IsCreateTable)
                {
                    //创建表
                    Db.dataSourceOracle.ExecuteNonQuery(sb.ToString());

                    if (PKName.Length > 0)
                    {
                        // GetPKName appends zeros until the constraint name is free in
                        // User_Constraints, so repeated conversions do not clash.
                        strSql = "ALTER TABLE " + TableName + " ADD CONSTRAINT " + GetPKName("PK_" + PKName) + " PRIMARY KEY (" + PKName + ")";

                        Db.dataSourceOracle.ExecuteNonQuery(strSql);
                    }

                    #region
                    if (Dic_OpenIndex.Count > 0 && Config.IsReg)
                    {
                        //创建索引
                        foreach (KeyValuePair<string, string> kvp in Dic_OpenIndex)
                        {
                            strSql = "ALTER TABLE " + TableName + " ADD CONSTRAINT " + kvp.Key+ " UNIQUE (" + kvp.Value + ")";

                            Db.dataSourceOracle.ExecuteNonQuery(strSql);
                        }
                    }
                    #endregion
                }

            }
            catch (Exception ex)
            {
                // The DDL built so far is appended to the error text, and ConvertTable turns the
                // exception into its _Message and a false result.
                throw new Exception(ex.Message + "\r\nCreateTable前语句：" + sb.ToString());
            }
            finally
            {
                Db.dataSourceSql.Close();
                Db.dataSourceOracle.Close();
            }

            return true;
        }

        //创建主键
        private string  GetPKName(string PkName)
        {
            // Recurses until the name is unused. For example, if PK_ID and PK_ID0 both exist, the
            // result is PK_ID00.
            string strSql = "Select Count(*) From User_Constraints Where CONSTRAINT_NAME ='" + PkName.ToUpper() + "'";
            object getValue = Db.dataSourceOracle.ExecuteScalar(strSql);
            if (getValue != null && getValue != DBNull.Value && Convert.ToInt32(getValue) > 0)
            {
                PkName = PkName + "0";
                return GetPKName(PkName);
            }
            return PkName;
        }

        /// <summary>
        /// 将数据库中的字段创建结构转换到Oracle数据库中
        /// </summary>
        /// <param name="dr">表数据行</param>
        /// <param name="KeyName">主键字段名</param>
        /// <returns></returns>
        private string ConvertField(DataRow dr,string KeyName)
        {
            // dr is one row of the CreateTable column query, so FieldType, FieldName, Length and
            // identityCol are columns of that query.
            string oSqlFieldTypeName = dr["FieldType"].ToString();//SQL数据类型
            string oSqlFieldName = dr["FieldName"].ToString();//源字段名
            string identityCol = dr["identityCol"].ToString();
            #region 根据不通数据库平台调用相应方法
            string strFieldType = string.Empty;
            oSqlFieldTypeName = oSqlFieldTypeName.ToLower();
            string obGetTargetFileField = getTargetField(oSqlFieldTypeName);

            // Compared with the unmodified source name, as read for _IdentityField in CreateTable.
            if (oSqlFieldName == this._IdentityField)
            {
                this._IdentityAfterField = obGetTargetFileField;
            }
            
            // The mapped type is lower case from getTargetField and upper-cased only for this
            // switch. For example, a varchar(50) source column that maps to varchar produces "NAME
            // varchar(50)".
            switch (obGetTargetFileField.ToUpper())
            {
                case "VARCHAR":
                case "CHAR":
                case "NCHAR":
                case "NVARCHAR":
                    strFieldType = obGetTargetFileField + "(" + dr["Length"].ToString() + ")";
                    // Character columns longer than 4000 become CLOB, since 4000 is the VARCHAR2
                    // limit used here, and so do (max) columns, whose length is stored as -1.
                    int nLength = Convert.ToInt32(dr["Length"].ToString());
                    // For example, an nvarchar(max) column arrives with Length 0 from the halved
                    // -1, so it also becomes CLOB.
                    if (nLength > 4000 || nLength < 1)
                    {
                        strFieldType = "CLOB";
                    }
                    break;
                case "DATE":
                    // datetime, date and time sources take the bare mapped type, and any other
                    // source type mapped to DATE gets its length appended.
                    if (oSqlFieldTypeName == "datetime" || oSqlFieldTypeName == "date")
                    {
                        strFieldType = obGetTargetFileField;
                    }
                    else if (oSqlFieldTypeName == "time")
                    {
                        strFieldType = obGetTargetFileField;
                    }
                    else
                    {
                        strFieldType = obGetTargetFileField + "(" + dr["Length"].ToString() + ")";
                    }
                    break;
                case "INTEGER":
                    if (oSqlFieldTypeName == "money" || oSqlFieldTypeName == "smallmoney")
                    {
                        strFieldType = obGetTargetFileField;
                    }
                    else
                    {
                        strFieldType = obGetTargetFileField;
                    }
                    break;
                case "BIT":
                    strFieldType = obGetTargetFileField;
                    break;
                default:
                    // Only mapped types in the cases above can be created. Any other mapping stops
                    // the whole table through CreateTable's catch.
                    throw new Exception("此数据类型无法转换" + obGetTargetFileField);
            }
            // The column name is upper-cased to match the names stored in _AllFields.
            string ret = string.Format("{0} {1}", oSqlFieldName.ToUpper(), strFieldType);
            #endregion
            if (identityCol.Length > 0 && identityCol == KeyName)
            {
                ret += " NOT NULL";
            }
            return ret;
        }
        
        /// <summary>
        /// 获取转换后的目标数据库的字段类型
        /// </summary>
        /// <param name="SourceField"></param>
        /// <returns></returns>
        private string getTargetField(string SourceField)
        {
            string ret=string.Empty;
            // Looks up the item whose sqlserver child matches the lower-case source type and
            // returns its oracle child's text, in lower case.
            XmlNode xNode = _xml.DocumentElement.SelectSingleNode("item[sqlserver='" + SourceField + "']");
            if (xNode != null)
            {
                ret = xNode.SelectSingleNode("oracle").InnerText.ToLower();
            }
            // Both a missing item and an empty oracle element leave ret empty and end in this
            // exception.
            if(ret.Length==0)
                throw new Exception("数据类型(" + SourceField + ")和Filebird类型无法转换！");
            return ret;
        }

    }
}
