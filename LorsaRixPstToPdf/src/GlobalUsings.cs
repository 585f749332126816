// The family's filter, watermark and security dialogs.
global using frmFilters = LorsaRix.MsgToPdfHelper.frmFilters;
global using frmWatermark = LorsaRix.MsgToPdfHelper.frmWatermark;
global using frmSecurity = LorsaRix.MsgToPdfHelper.frmSecurity;
