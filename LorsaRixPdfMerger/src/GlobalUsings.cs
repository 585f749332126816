// The settings dialog built from the MSG to PDF Converter's files (namespace LorsaRix.MsgToPdf)
// reaches this program's My, and this program reaches it by name.
global using fSettings = LorsaRix.MsgToPdf.fSettings;
global using My = LorsaRix.PdfMerger.My;
