// The EML to PDF Converter is started and run by the MSG to PDF Converter's mMain, built here from
// its file (namespace LorsaRix.MsgToPdf), together with its settings dialog and the PST to PDF
// Converter's save dialogs (namespace LorsaRix.PstToPdf). They reach this program's forms, export
// module and My, and this program reaches them by name.
global using LorsaRix.PstToPdf;
global using mMain = LorsaRix.MsgToPdf.mMain;
global using fSettings = LorsaRix.MsgToPdf.fSettings;
global using My = LorsaRix.EmlToPdf.My;
global using fMain = LorsaRix.EmlToPdf.fMain;
global using fProgress = LorsaRix.EmlToPdf.fProgress;
global using mExportToWordApp = LorsaRix.EmlToPdf.mExportToWordApp;
