using System.Collections.Generic;
using System.Reflection;
using Xunit;

namespace RalroNo.Tests.Dcm
{
    public class ProgramTests
    {
        /// <summary>
        /// The launcher's review command line as Windows hands it over: each argument is split at
        /// its first '=', so a name with a space or a value holding '=' stays whole.
        /// </summary>
        [Fact]
        public void ReviewArgumentsAreSplitAtTheirFirstEquals()
        {
            MethodInfo parse = typeof(MeasureForm).Assembly.GetType("RalroNo.Program").GetMethod("ParseArguments", BindingFlags.NonPublic | BindingFlags.Static);

            var arguments = (Dictionary<string, string>)parse.Invoke(null, new object[] { new[] { "mode=review", "custguid=a1=b2", "custname=Smith Ann", "measureid=7", "stray" } });

            Assert.Equal(4, arguments.Count);
            Assert.Equal("review", arguments["mode"]);
            Assert.Equal("a1=b2", arguments["custguid"]);
            Assert.Equal("Smith Ann", arguments["custname"]);
            Assert.Equal("7", arguments["measureid"]);
        }
    }
}
