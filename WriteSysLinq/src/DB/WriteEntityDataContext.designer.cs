#pragma warning disable 1591

namespace WriteSysLinq.DB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;
	using WriteSysLinq.Properties;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="WriteSysDB")]
	public class WriteEntityDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    public WriteEntityDataContext() : 
        base(Settings.Default.WriteSysDBConnectionString, mappingSource) {
    }
    
    public WriteEntityDataContext(string connection) : 
        base(connection, mappingSource) {
    }
    
    public WriteEntityDataContext(System.Data.IDbConnection connection) : 
        base(connection, mappingSource) {
    }
    
    public WriteEntityDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
        base(connection, mappingSource) {
    }
    
    public WriteEntityDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
        base(connection, mappingSource) {
    }
    
    public System.Data.Linq.Table<SentLib> SentLib
    {
        get
        {
            return this.GetTable<SentLib>();
        }
    }
    
    public System.Data.Linq.Table<SentLibIndex> SentLibIndex
    {
        get
        {
            return this.GetTable<SentLibIndex>();
        }
    }
    
    public System.Data.Linq.Table<SentLibType> SentLibType
    {
        get
        {
            return this.GetTable<SentLibType>();
        }
    }
    
    public System.Data.Linq.Table<StuExerSent> StuExerSent
    {
        get
        {
            return this.GetTable<StuExerSent>();
        }
    }
    
    public System.Data.Linq.Table<StuExerSentIndex> StuExerSentIndex
    {
        get
        {
            return this.GetTable<StuExerSentIndex>();
        }
    }
    
    [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.reg", IsComposable=true)]
    public System.Nullable<bool> reg([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(5000)")] string source, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1000)")] string regexp, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> ignorecase)
    {
        return ((System.Nullable<bool>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), source, regexp, ignorecase).ReturnValue));
    }
    
    [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.reg", IsComposable=true)]
    public System.Nullable<bool> reg1([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(5000)")] string source, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1000)")] string regexp, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> ignorecase)
    {
        return ((System.Nullable<bool>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), source, regexp, ignorecase).ReturnValue));
    }
}
#pragma warning restore 1591
}
