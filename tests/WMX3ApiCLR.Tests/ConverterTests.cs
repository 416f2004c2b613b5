using System;
using System.Linq;
using System.Reflection;
using WMX3ApiCLR;
using Xunit;

namespace WMX3ApiCLR.Tests
{
    public class ConverterTests
    {
        /// <summary>
        /// Every public static Get* that takes one of the owner's enums sends each member to the
        /// native member of the same name (case, underscores and a type prefix aside), and its twin
        /// brings it back; where the code says so, an unknown value falls back to 0 both ways.
        /// </summary>
        [Theory]
        [InlineData(typeof(Config), true)]
        [InlineData(typeof(Motion), false)]
        [InlineData(typeof(Sync), true)]
        [InlineData(typeof(AdvMotion), true)]
        [InlineData(typeof(AdvSync), true)]
        public void ConvertersRoundTrip(Type owner, bool unknownFallsBackToZero)
        {
            MethodInfo[] methods = owner.GetMethods(BindingFlags.Public | BindingFlags.Static);
            MethodInfo[] toNative = methods.Where(m => m.Name.StartsWith("Get") && m.GetParameters()[0].ParameterType.DeclaringType == owner).ToArray();
            Assert.NotEmpty(toNative);
            foreach(MethodInfo there in toNative)
            {
                Type managed = there.GetParameters()[0].ParameterType;
                MethodInfo back = methods.Single(m => m.Name == there.Name && m.GetParameters()[0].ParameterType == there.ReturnType);
                foreach(object value in Enum.GetValues(managed))
                {
                    object native = there.Invoke(null, new[] { value });
                    Assert.EndsWith(value.ToString().ToUpperInvariant(), native.ToString().Replace("_", "").ToUpperInvariant());
                    Assert.Equal(value, back.Invoke(null, new[] { native }));
                }
                if(unknownFallsBackToZero)
                {
                    Assert.Equal(0, Convert.ToInt32(there.Invoke(null, new[] { Enum.ToObject(managed, 99) })));
                    Assert.Equal(0, Convert.ToInt32(back.Invoke(null, new[] { Enum.ToObject(there.ReturnType, 99) })));
                }
            }
        }
    }
}
