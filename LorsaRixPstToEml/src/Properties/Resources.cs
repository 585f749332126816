// The namespace that fMain.Designer.cs imports; nothing in it is used.
namespace LorsaRix.PstToEml.Properties
{
}
