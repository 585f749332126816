// The family's filter dialog, which the PST programs share.
global using frmFilters = LorsaRix.MsgToPdfHelper.frmFilters;
