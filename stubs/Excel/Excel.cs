namespace Microsoft.Office.Interop.Excel { class Dummy{} }
