/*
 * Checks the SQL Server store without a server. One test parses its script with ScriptDom and
 * compares each declared procedure's parameters with what the DAL sources pass to RunProcedure,
 * matching both by regular expressions. The other points DataAccess's private static assembly name
 * at the store and checks that each factory method builds a class from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using ParameterModifier = Microsoft.SqlServer.TransactSql.ScriptDom.ParameterModifier;
using ScaleDataGather.DALFactory;
using Xunit;

namespace ScaleDataGather.Tests
{
    // The SQL Server store (DataBaseType ScaleDataGather.DAL). No SQL Server runs here: its script is parsed and
    // held against the procedures its sources call, and the factory is made to build the store's classes.
    public class SqlServerStoreTests
    {
        [Fact]
        public void ScriptParsesAndDeclaresEachProcedureTheStoreSourcesCallWithTheirParameters()
        {
            IList<ParseError> errors;
            TSqlScript script;
            using (StreamReader reader = new StreamReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "ScaleDataGather.SqlServer.sql")))
            {
                // The false argument starts parsing with QUOTED_IDENTIFIER off.
                script = (TSqlScript)new TSql160Parser(false).Parse(reader, out errors);
            }
            // Errors are turned into "line: message" so a failure shows where the script breaks.
            Assert.Empty(errors.Select(e => e.Line + ": " + e.Message));
            // Maps each procedure to its sorted parameters, e.g. "@ID Int OUTPUT". ToDictionary
            // throws on a repeated procedure name, and the cast throws on a parameter type that is
            // not a SqlDataTypeReference.
            Dictionary<string, string> declared = script.Batches.SelectMany(b => b.Statements).OfType<CreateProcedureStatement>().ToDictionary(
                p => p.ProcedureReference.Name.BaseIdentifier.Value,
                p => string.Join(", ", p.Parameters.Select(q => q.VariableName.Value + " " + ((SqlDataTypeReference)q.DataType).SqlDataTypeOption
                    + (q.Modifier == ParameterModifier.Output ? " OUTPUT" : "")).OrderBy(s => s)));

            // Each RunProcedure call passes the SqlParameters declared since the call before it.
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(root.FullName, "ScaleDataGather.DAL"))) root = root.Parent;
            // The walk above climbs parents until it finds the ScaleDataGather.DAL folder, and
            // fails with null if none has it.
            List<string> wrong = new List<string>();
            int calls = 0;
            foreach (string file in Directory.GetFiles(Path.Combine(root.FullName, "ScaleDataGather.DAL", "src"), "*.cs"))
            {
                // The capture group makes Split return the procedure names at odd indices: "a
                // RunProcedure(\"P\" b" gives ["a ", "P", " b"]. parts[i-1] is the text since the
                // previous call.
                string[] parts = Regex.Split(File.ReadAllText(file), "RunProcedure\\(\\s*\"(\\w+)\"");
                for (int i = 1; i < parts.Length; i += 2, calls++)
                {
                    // Indexes set to Output refer to the nth SqlParameter created in that stretch,
                    // which is how n in the next statement is matched.
                    HashSet<string> output = new HashSet<string>(Regex.Matches(parts[i - 1], "\\[(\\d+)\\]\\.Direction = ParameterDirection\\.Output").Cast<Match>().Select(m => m.Groups[1].Value));
                    string passed = string.Join(", ", Regex.Matches(parts[i - 1], "new SqlParameter\\(\"(@\\w+)\",\\s*SqlDbType\\.(\\w+)").Cast<Match>()
                        .Select((m, n) => m.Groups[1].Value + " " + m.Groups[2].Value + (output.Contains(n.ToString()) ? " OUTPUT" : "")).OrderBy(s => s));
                    string have;
                    // An undeclared procedure leaves have null, printed as empty. Types compare
                    // case-insensitively, so SqlDbType names match the script's type options.
                    if (!declared.TryGetValue(parts[i], out have) || !string.Equals(have, passed, StringComparison.OrdinalIgnoreCase))
                        wrong.Add(parts[i] + ": passes (" + passed + "), script has (" + have + ")");
                }
            }
            // Requiring more than 80 calls stops the test from passing when the regex finds
            // nothing.
            Assert.True(calls > 80, calls + " calls found");
            Assert.Empty(wrong);
        }

        [Fact]
        public void FactoryCreatesEachStoreClassTheProgramCalls()
        {
            // DataAccess reads appSettings DataBaseType once into a static field: set that field, and put it back.
            FieldInfo assemblyName = typeof(DataAccess).GetField("assemblyName", BindingFlags.NonPublic | BindingFlags.Static);
            object kept = assemblyName.GetValue(null);
            assemblyName.SetValue(null, "ScaleDataGather.DAL");
            try
            {
                // brareto_serial_number has no caller in the program.
                List<string> missing = typeof(DataAccess).GetMethods(BindingFlags.Public | BindingFlags.Static)
                    .Where(m => m.Name.StartsWith("CreateBrareto_") && m.Name != "CreateBrareto_serial_number")
                    .Where(m => m.Invoke(null, null)?.GetType().Assembly.GetName().Name != "ScaleDataGather.DAL")
                    .Select(m => m.Name).ToList();
                Assert.Empty(missing);
            }
            finally
            {
                // Restored so later code reading the field sees its configured value.
                assemblyName.SetValue(null, kept);
            }
        }
    }
}
