/*
 * Wraps a Visual Basic Collection, created empty so dicList starts non-null.
 */
namespace LorsaRix.OLAP.Client
{
    public class cViewFields
    {
        public Microsoft.VisualBasic.Collection dicList;

        public cViewFields()
        {
            dicList = new Microsoft.VisualBasic.Collection();
        }
    }

}
