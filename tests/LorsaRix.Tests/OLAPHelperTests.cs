/*
 * Checks two path helpers: the round trip of a schema path through the command-line encoding, and
 * the flattening of a folder path into one token.
 */
using LorsaRix.OLAP.Helper;
using Xunit;

namespace LorsaRix.Tests
{
    public class OLAPHelperTests
    {
        [Fact]
        public void SchemaPathWithSpacesTravelsOnTheCommandLineAndBack()
        {
            string strPath = "/home/user/My Documents/LorsaRix OLAP/Sales Orders.olapschema";
            string strEncoded = mFileHandling.EncodeParameterFriendly(strPath);
            Assert.DoesNotContain(" ", strEncoded);
            Assert.Equal(strPath, mFileHandling.DecodeParameterFriendly(strEncoded));
        }

        [Fact]
        public void FolderPathIsFlattenedToOneLowerCaseToken()
        {
            // The colon and each backslash become '_' and letters are lowercased: C:\Data\Cube
            // gives c__data_cube.
            Assert.Equal("c__data_cube", mRegFunctions.EncodeFolderPath(@"C:\Data\Cube"));
        }
    }
}
