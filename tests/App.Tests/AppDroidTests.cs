using System.Collections.Generic;
using App.Droid.Services;
using Xunit;

namespace App.Tests
{
    // AppDroid: the event parameters the Galritec service hands to the Android SDK.
    public class AppDroidTests
    {
        [Fact]
        public void AsJavaDictionary_boxes_each_value_as_its_java_type()
        {
            var parameters = new Dictionary<string, object>
            {
                { "frontend", "app" }, { "saldo", 12 }, { "ok", true }, { "amount", 3m }, { "env", null },
            };

            var javaDict = parameters.AsJavaDictionary();

            Assert.IsType<Java.Lang.String>(javaDict["frontend"]);
            Assert.IsType<Java.Lang.Integer>(javaDict["saldo"]);
            Assert.IsType<Java.Lang.Boolean>(javaDict["ok"]);
            // types with no Java box of their own travel as text
            Assert.Equal("3", Assert.IsType<Java.Lang.String>(javaDict["amount"]).ToString());
            Assert.Null(javaDict["env"]);
        }

        [Fact]
        public void AsJavaDictionary_of_no_parameters_is_empty()
        {
            Assert.Empty(((Dictionary<string, object>)null).AsJavaDictionary());
        }
    }
}
