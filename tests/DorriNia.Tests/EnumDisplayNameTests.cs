/*
 * Checks that an enum carrying the display-name converter turns values into strings and back,
 * using the attribute's text where one is given and the member name otherwise.
 */
using System.ComponentModel;
using DRAVAVEX.DorriNia;
using Xunit;

namespace DorriNia.Tests
{
    public class EnumDisplayNameTests
    {
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        private enum ESample
        {
            [EnumDisplayName("表示名A")]
            A,
            /// <summary>
            /// B has no display-name attribute, so the assertions below expect its plain member
            /// name both ways.
            /// </summary>
            B,
        }

        [Fact]
        public void ConverterMapsBothWays()
        {
            // TypeDescriptor finds the converter through the TypeConverter attribute on ESample.
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(ESample));
            Assert.Equal("表示名A", converter.ConvertToString(ESample.A));
            Assert.Equal("B", converter.ConvertToString(ESample.B));
            Assert.Equal(ESample.A, converter.ConvertFromString("表示名A"));
            Assert.Equal(ESample.B, converter.ConvertFromString("B"));
        }
    }
}
