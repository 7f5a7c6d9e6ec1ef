// Stand-in for the System.Data.OleDb types that the ScaleDataGather.AccessDAL files call (Mono's System.Data.OleDb
// is not implemented: even new OleDbParameter(...) throws). Compiled as source into ScaleDataGather.AccessDAL, where it
// wins over System.Data's types (warning CS0436). Called members only; DbHelperOleDb hands the values to SQLite.
namespace System.Data.OleDb
{
    /// <summary>The column types the AccessDAL parameters are declared with.</summary>
    public enum OleDbType
    {
        Binary,
        Boolean,
        Date,
        Decimal,
        Integer,
        VarChar
    }

    /// <summary>A statement parameter; only its Value is used (bound by position, as OleDb binds them).</summary>
    public class OleDbParameter
    {
        public OleDbParameter(string name, OleDbType dataType)
        {
        }

        public OleDbParameter(string name, OleDbType dataType, int size)
        {
        }

        public object Value { get; set; }
    }
}
