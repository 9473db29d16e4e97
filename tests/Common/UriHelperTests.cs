/*
 * Tests that UriHelper.Combine joins parts with single slashes, trimming spaces and slashes at the
 * ends of each part, and prefixes http when no scheme is given.
 */
using RENLEREN.Common.Helpers;
using Xunit;

namespace RENLEREN.Tests.Common
{
    public class UriHelperTests
    {
        [Fact]
        public void Combine_JoinsPartsWithSingleSlashesAndAddsHttp()
        {
            Assert.Equal("http://example.com/api/v1/items", UriHelper.Combine("example.com/", "/api/", " v1", "items/"));
            // A part that already has a scheme, here ftp, keeps it instead of getting http.
            Assert.Equal("ftp://host/dir/file.txt", UriHelper.Combine("ftp://host", "dir/", "file.txt"));
        }
    }
}
