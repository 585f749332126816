// The save dialogs built from the PST to PDF Converter's files (namespace LorsaRix.PstToPdf) reach
// this program's mMain and My, and this program reaches them by name.
global using LorsaRix.PstToPdf;
global using mMain = LorsaRix.MsgToPdf.mMain;
global using My = LorsaRix.MsgToPdf.My;
