/*
 * Runs one SQL statement against SQL Server for a workflow activity and stores any query result in
 * a context variable. Execute resolves the connection string and SQL through variable
 * substitution, fetches a FreeSql client, and hands both to ExecuteQuery. Clients are cached in a
 * static dictionary keyed by connection string and shared by all activities under a lock.
 * Statements beginning with "select" are read into a DataSet; all others run as non-queries with
 * retries. The kind of variable named by SaveVarName decides how rows are stored.
 */
using System;using System.Data;
using SqlDbType=litcore.sqldb.SqlDbType;
using Newtonsoft.Json;
using litcore.sqldb;
using litsdk;
using SqlActivities;
namespace litsqldb{[ActivityInfo(Index=3,Name="SqlServer",IsLinux=true,RefFile="FreeSql.dll,FreeSql.Provider.SqlServer.dll")]public class SqlServerActivity:SqlDBActivity{string _Name="SqlServer";
[JsonIgnore]public override SqlDbType DbType{get{return SqlDbType.MsSql;}}public override string Name{get{return _Name;}set{_Name=value;}}
public override void Execute(ActivityContext context){SqlDBConfig config=GetSqlDBConfig(context,DbConfigName);
// With NoAddslashes set, variables are substituted as they are; otherwise AddSlashReplaceVar runs
// with the MysqlAddSlash flag.
var connstr=context.ReplaceVar(config.ToConnectStr());string sql;if(NoAddslashes){sql=context.ReplaceVar(Sql);}else{sql=context.AddSlashReplaceVar(Sql,MysqlAddSlash);}
IFreeSql ifreesql=SqlExecutor.GetFreeSql(this.DbType,connstr);SqlExecutor.ExecuteQuery(sql,ifreesql,context,this);}}}
namespace SqlActivities{using FreeSql;using litsdk;using System;using System.Collections.Generic;using System.Data;
using SqlDbType=litcore.sqldb.SqlDbType;
using System.Threading;using litcore.sqldb;internal class SqlExecutor{static Dictionary<string,IFreeSql> Clients;
static object SyncRoot;public static void ExecuteQuery(string sql, IFreeSql freesql, ActivityContext context, SqlDBActivity activity){
string log="";try{if(sql.StartsWith("select",StringComparison.OrdinalIgnoreCase)){DataSet ds;
// A failed query gets one retry after one second, and a second failure goes to the outer catch.
try{ds=freesql.Ado.ExecuteDataSet(sql,null);}catch{Thread.Sleep(1000);ds=freesql.Ado.ExecuteDataSet(sql,null);}
if(context.ContainsStr(activity.SaveVarName)){
// Only the first column of the first row is kept, and DBNull becomes an empty string.
if(ds.Tables[0].Rows.Count>0){object value=ds.Tables[0].Rows[0][0];string text;if(value!=DBNull.Value){text=value.ToString();}else{text="";}
context.SetVarStr(activity.SaveVarName,text);log=string.Format("{0} chars to string: {1}",text.Length,activity.SaveVarName);}
else{context.SetVarStr(activity.SaveVarName,"");log="无查询结果 "+activity.SaveVarName;}}
else if(context.ContainsList(activity.SaveVarName)){
// Items are appended, so values already in the list stay.
foreach(DataRow row in ds.Tables[0].Rows){string text;if(row[0]!=DBNull.Value){text=row[0].ToString();}else{text="";}
context.AddVarListText(activity.SaveVarName,text);}
log=string.Format("{0} rows to list: {1}",ds.Tables[0].Rows.Count,activity.SaveVarName);}
else if(context.ContainsInt(activity.SaveVarName)){
// A non-numeric value makes Convert.ToInt32 throw, which the outer catch wraps.
if(ds.Tables[0].Rows.Count>0){object value=ds.Tables[0].Rows[0][0];int number;if(value!=DBNull.Value){number=Convert.ToInt32(value);}else{number=0;}
context.SetVarInt(activity.SaveVarName,number);log=string.Format("{0}=>{1}",number,activity.SaveVarName);}
else{context.SetVarInt(activity.SaveVarName,0);log="无查询结果 "+activity.SaveVarName;}}
else if(context.ContainsTable(activity.SaveVarName)){DataTable table=context.GetTable(activity.SaveVarName);
// A table that already has columns gains any missing result columns and gets rows copied by column
// name; a table with no columns is replaced by the result table.
if(table.Columns.Count!=0){foreach(DataRow row in ds.Tables[0].Rows){
foreach(DataColumn column in ds.Tables[0].Columns){if(!table.Columns.Contains(column.ColumnName)){table.Columns.Add(column.ColumnName);}}
DataRow newRow=table.NewRow();foreach(DataColumn column in ds.Tables[0].Columns){if(table.Columns.Contains(column.ColumnName)){newRow[column.ColumnName]=row[column.ColumnName];}}
table.Rows.Add(newRow);}}
else{context.Variables.Find(n=>n.Name==activity.SaveVarName).TableValue=ds.Tables[0];}
log=string.Format("{0} rows to table: {1}",ds.Tables[0].Rows.Count,activity.SaveVarName);}}
else{int retry=0;while(true){try{freesql.Ado.ExecuteNonQuery(sql,null);break;}
catch{retry=retry+1;if(retry>3){throw;}Thread.Sleep(1000);}}log="Done";}
// The log is written only on success; any failure is rethrown as a new exception whose message
// holds the error text, stack trace and SQL.
API.WriteLog(log);}
catch(Exception ex){log=ex.Message+"\r\n"+ex.StackTrace+"\r\n"+sql;throw new Exception(log);}}
public static DataType ToDataType(SqlDbType dbType){switch(dbType){case SqlDbType.MsSql:return DataType.SqlServer;
case SqlDbType.MySql:return DataType.MySql;case SqlDbType.Oracle:return DataType.Oracle;case SqlDbType.PgSql:
return DataType.PostgreSQL;}throw new Exception("Not support database.");}
static SqlExecutor(){Clients=new Dictionary<string, IFreeSql>();SyncRoot=new object();
}public static IFreeSql GetFreeSql(SqlDbType dbType,string connstr){IFreeSql freesql=null;
// The lock makes check-and-add atomic, so each distinct connection string builds exactly one
// client.
lock(SyncRoot){if(!Clients.ContainsKey(connstr)){freesql=new FreeSqlBuilder().UseConnectionString(ToDataType(dbType), connstr).Build();Clients.Add(connstr, freesql);}
else{freesql=Clients[connstr];}}return freesql;}}}
