using System.Collections.Generic;
using CommonLib;
using WebProcessor;
using Xunit;

namespace Tests
{
    /// <summary>
    /// CommonLib's Checker and WebProcessor's InputParameters.
    /// </summary>
    public class CommonLibAndParametersTests
    {
        [Fact]
        public void CheckInternetConnection_ThrowsWithoutOutsideHosts()
        {
            Assert.Throws<InternetConnectionException>(() => Checker.checkInternetConnection());
        }

        [Fact]
        public void CheckFreeDiskSpace_PassesOrThrows()
        {
            Checker.checkFreeDiskSpace("/", 1);

            Assert.Throws<InputArgumentException>(() => Checker.checkFreeDiskSpace("", 1));
            Assert.Throws<InputArgumentException>(() => Checker.checkFreeDiskSpace("/", 0));
            Assert.Throws<FreeDiskSpaceException>(() => Checker.checkFreeDiskSpace("/no/such/drive", 1));
        }

        [Fact]
        public void InputParameters_CastAndCombine()
        {
            InputParameters param = (InputParameters)"k=v";
            Assert.Equal("k", param.Key);
            Assert.Equal("v", param.Value);
            Assert.Null((InputParameters)"kv");
            Assert.Null((InputParameters)"a=b=c");

            InputParameters[] array = { new InputParameters("a", "1"), new InputParameters("b", "2") };
            Assert.Equal("a=1&b=2", InputParameters.CombineParameters(array));
            Assert.Equal("a=1&b=2", InputParameters.CombineParameters(new List<InputParameters>(array)));
            Assert.Equal("", InputParameters.CombineParameters(new InputParameters[0]));
            Assert.Equal("a=1&b=2", InputParameters.CombineParameters(new[] { "a=1", "b=2=3" }));
        }
    }
}
